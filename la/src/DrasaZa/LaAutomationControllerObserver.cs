/*
 * Receives entity-configuration callbacks from the automation controller, logs each one, and turns
 * some of them into events for other parts of the service. Status changes become pending-operation
 * events: Processing marks the entity's "entityConfiguration" operation Pending, and every other
 * status marks it Finished. Pending-reason changes become blocked-state events that carry a mapped
 * reason and the ids of the entities involved. Applied or Processing statuses publish a cleared
 * blocked state. The optional debug logger set through SetDebugLogger gets a copy of most
 * messages, and until it is set those copies are skipped.
 */
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using la.avdecc;
using la.avdecc.controller;
using la.atdeccAutomation;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaZa
{
    class LaAutomationControllerObserver : AutomationController.Observer, IPendingOperationProvider
    {
        /// <summary>
        /// Null until SetDebugLogger is called; every use goes through ?. so callbacks that arrive
        /// before then only write to NLog.
        /// </summary>
        private IMessageCenterDebugLogger? _debugLogger;

        /// <summary>
        /// Raised once per status change, before that change is logged.
        /// </summary>
        public event EventHandler<PendingOperationEvent>? PendingOperationStateChanged;

        /// <summary>
        /// Raised on every pending-reason change, and again with reason None whenever the status
        /// becomes Applied or Processing.
        /// </summary>
        public event EventHandler<EntityConfigurationBlockedEvent>? EntityConfigurationBlockedStateChanged;

        private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Each hex id gets a trailing space before the comma join, so two ids format as "[id1 ,id2
        /// ]" and an empty vector gives "[]".
        /// </summary>
        private string UniqueIdentifierVectorToString(UniqueIdentifierVector vector)
        {
            return "[" + string.Join(',', vector.Select(p => Utils.EntityIdToHex(p.getValue()) + " ")) + "]";
        }

        public override void onEntityConfigurationError(UniqueIdentifier entityID, EntityConfiguration.Error error)
        {
            _logger.Error($"onEntityConfigurationError {Utils.EntityIdToHex(entityID.getValue())} {error}");
            _debugLogger?.DebugLog(entityID.getValue(), $"entityConfigurationError {error}");
        }

        public override void onEntityConfigurationInputMappingsFixed(UniqueIdentifier entityID, ChannelMappings channelMappings)
        {
            // Logged at error level only; unlike the other entity callbacks, nothing goes to the
            // debug logger and no event is raised.
            _logger.Error($"onEntityConfigurationInputMappingsFixed " + Utils.EntityIdToHex(entityID.getValue()));
        }

        public override void onEntityConfigurationPendingReasonChanged(UniqueIdentifier entityID, EntityConfiguration.PendingReason pendingReason, UniqueIdentifierVector pendingReasonParameters)
        {
            _logger.Info($"onEntityConfigurationPendingReasonChanged {Utils.EntityIdToHex(entityID.getValue())} {pendingReason} {UniqueIdentifierVectorToString(pendingReasonParameters)}");
            _debugLogger?.DebugLog(entityID.getValue(), $"entityConfigurationPendingReasonChanged {pendingReason} {UniqueIdentifierVectorToString(pendingReasonParameters)}");

            // The native parameter vector is copied into a new list of raw 64-bit ids, so
            // subscribers never receive the vector itself.
            EntityConfigurationBlockedStateChanged?.Invoke(this, new EntityConfigurationBlockedEvent(
                entityID.getValue(),
                MapPendingReason(pendingReason),
                pendingReasonParameters.Select(p => p.getValue()).ToList()));
        }

        /// <summary>
        /// Maps each reason to the same-named blocked reason, and any unlisted value throws
        /// ArgumentOutOfRangeException. Because the call sits inside the ?.Invoke arguments, it
        /// only runs, and can only throw, when a handler is attached.
        /// </summary>
        private static EntityConfigurationBlockedReason MapPendingReason(EntityConfiguration.PendingReason pendingReason) =>
            pendingReason switch
            {
                EntityConfiguration.PendingReason.None => EntityConfigurationBlockedReason.None,
                EntityConfiguration.PendingReason.Offline => EntityConfigurationBlockedReason.Offline,
                EntityConfiguration.PendingReason.TalkerOffline => EntityConfigurationBlockedReason.TalkerOffline,
                EntityConfiguration.PendingReason.AcquiredByOther => EntityConfigurationBlockedReason.AcquiredByOther,
                EntityConfiguration.PendingReason.BoundEntityAcquiredByOther => EntityConfigurationBlockedReason.BoundEntityAcquiredByOther,
                EntityConfiguration.PendingReason.TalkerConfigPending => EntityConfigurationBlockedReason.TalkerConfigPending,
                EntityConfiguration.PendingReason.StreamIsRunning => EntityConfigurationBlockedReason.StreamIsRunning,
                _ => throw new ArgumentOutOfRangeException(nameof(pendingReason), pendingReason, null)
            };
    
        public override void onEntityConfigurationProcessingStepChanged(UniqueIdentifier entityID, EntityConfiguration.ProcessingStep processingStep)
        {
            _logger.Info($"onEntityConfigurationProcessingStepChanged {Utils.EntityIdToHex(entityID.getValue())} {processingStep}");
            _debugLogger?.DebugLog(entityID.getValue(), $"entityConfigurationProcessingStepChanged {processingStep}");
        }

        public override void onEntityConfigurationStatusChanged(UniqueIdentifier entityID, EntityConfiguration.Status status)
        {
            // The pending-operation event is raised before logging and before the blocked-state
            // event, so handlers see the operation state first.
            OnPendingOperationStateChanged(entityID.getValue(), status);
            _logger.Info($"onEntityConfigurationStatusChanged {Utils.EntityIdToHex(entityID.getValue())} {status}");
            _debugLogger?.DebugLog(entityID.getValue(), $"entityConfigurationStatusChanged {status}");

            // Applied and Processing clear the blocked state with reason None and an empty id
            // list. Other statuses leave the last reported reason in place.
            if (status == EntityConfiguration.Status.Applied || status ==  EntityConfiguration.Status.Processing)
            {
                EntityConfigurationBlockedStateChanged?.Invoke(this, new EntityConfigurationBlockedEvent(
                    entityID.getValue(),
                    EntityConfigurationBlockedReason.None,
                    new List<ulong>()
                ));
            }
        }

        /// <summary>
        /// There is no entity id for a transport error, so the debug logger overload without one is
        /// used.
        /// </summary>
        public override void onTransportError()
        {
            _logger.Info($"onTransportError");
            _debugLogger?.DebugLog($"entityConfiguration transportError");
        }

        /// <summary>
        /// Only two states exist here: Processing counts as Pending, and Applied or any other
        /// status reports Finished.
        /// </summary>
        private void OnPendingOperationStateChanged(ulong entityId, EntityConfiguration.Status status)
        {
            if(status == EntityConfiguration.Status.Processing)
                PendingOperationStateChanged?.Invoke(this, new PendingOperationEvent(entityId, "entityConfiguration", PendingOperationState.Pending));
            else
                PendingOperationStateChanged?.Invoke(this, new PendingOperationEvent(entityId, "entityConfiguration", PendingOperationState.Finished));
        }
        /// <summary>
        /// Later callbacks use the new logger; messages logged before the call are not replayed to
        /// it.
        /// </summary>
        public void SetDebugLogger(IMessageCenterDebugLogger logger)
        {
            _debugLogger = logger;
        }

    }

    /// <summary>
    /// Published with reason None and an empty entity list when a status change clears the blocked
    /// state.
    /// </summary>
    public record EntityConfigurationBlockedEvent(
        ulong EntityId,
        EntityConfigurationBlockedReason Reason,
        List<ulong> PendingReasonEntities
    );
}
