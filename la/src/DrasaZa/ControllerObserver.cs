using la.avdecc.controller;
using NLog;

namespace DrasaZa
{
    /// <summary>
    /// Base of the observers that turn controller callbacks into data stores and events. Every
    /// callback does nothing unless overridden.
    /// </summary>
    public abstract class ControllerObserver : Controller.Observer
    {
        /// <summary>
        /// Logger of the concrete observer, used for faults raised by its callbacks.
        /// </summary>
        public abstract Logger Logger { get; }

        /// <summary>
        /// Called when the controller goes offline, before the observer is unregistered.
        /// </summary>
        public virtual void OnControllerOffline()
        {
        }

        /// <summary>
        /// Entity ID of the entity.
        /// </summary>
        protected ulong GetEntityId(ControlledEntity entity)
        {
            return entity.getEntity().getEntityID().getValue();
        }

        /// <summary>
        /// Entity ID of the controller as hex, for log lines.
        /// </summary>
        protected string GetControllerEntityId(Controller controller)
        {
            return Utils.EntityIdToHex(controller.getControllerEID().getValue());
        }

        /// <summary>
        /// True when the controller flagged the entity as Milan compatible.
        /// </summary>
        protected bool IsMilan(ControlledEntity entity)
        {
            return entity.getCompatibilityFlags().test(ControlledEntity.CompatibilityFlag.Milan);
        }

        /// <summary>
        /// True when the entity advertises talker capability.
        /// </summary>
        protected bool IsTalker(ControlledEntity entity)
        {
            return entity.getEntity().getTalkerCapabilities().test(la.avdecc.entity.TalkerCapability.Implemented);
        }

        /// <summary>
        /// True when the entity advertises listener capability.
        /// </summary>
        protected bool IsListener(ControlledEntity entity)
        {
            return entity.getEntity().getListenerCapabilities().test(la.avdecc.entity.ListenerCapability.Implemented);
        }

        /// <summary>
        /// True for a Milan entity that is a talker, a listener or both.
        /// </summary>
        protected bool IsMilanTalkerOrListener(ControlledEntity entity)
        {
            return IsMilan(entity) && (IsTalker(entity) || IsListener(entity));
        }
    }
}
