using System;
using la.avdecc.controller;
using la.avdecc.entity.model;

namespace DrasaZa
{
    /// <summary>
    /// Follows one operation (the store of a memory object) on one entity: raises ProgressUpdated
    /// with its progress in percent and Finished with whether it succeeded. Callbacks for other
    /// entities or other operations are ignored.
    /// </summary>
    public class StoreOperationObserver : Controller.Observer
    {
        private readonly ulong _entityId;

        /// <summary>
        /// Follows operations on <paramref name="entityId"/>.
        /// </summary>
        public StoreOperationObserver(ulong entityId)
        {
            _entityId = entityId;
        }

        /// <summary>
        /// ID of the followed operation, from the reply that started it.
        /// </summary>
        public ushort OperationId { get; set; }

        /// <summary>
        /// Progress of the operation, in percent.
        /// </summary>
        public event EventHandler<float>? ProgressUpdated;

        /// <summary>
        /// End of the operation: true when it succeeded.
        /// </summary>
        public event EventHandler<bool>? Finished;

        public override void onOperationProgress(Controller controller, ControlledEntity entity, DescriptorType descriptorType, ushort descriptorIndex, ushort operationID, float percentComplete)
        {
            if (IsFollowed(entity, operationID))
            {
                ProgressUpdated?.Invoke(this, percentComplete);
            }
        }

        public override void onOperationCompleted(Controller controller, ControlledEntity entity, DescriptorType descriptorType, ushort descriptorIndex, ushort operationID, bool failed)
        {
            if (IsFollowed(entity, operationID))
            {
                Finished?.Invoke(this, !failed);
            }
        }

        private bool IsFollowed(ControlledEntity entity, ushort operationId)
        {
            return operationId == OperationId && entity.getEntity().getEntityID().getValue() == _entityId;
        }
    }
}
