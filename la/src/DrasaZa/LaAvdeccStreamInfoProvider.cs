/*
 * Turns controller callbacks about the stream inputs and outputs of entities that pass
 * IsMilanTalkerOrListener into events carrying the entity ID and stream index. When such an entity
 * comes online, it first raises EntityOnline. It then replays the current name, format and dynamic
 * info of each stream, plus diagnostics for listeners, by calling its own change handlers.
 * Subscribers therefore get the initial state through the same events as later changes. IDs of
 * entities announced online are kept in a set, so every one of them can get EntityOffline when the
 * controller goes offline.
 */
using System;
using System.Collections.Generic;
using la.avdecc.controller;
using la.avdecc.entity.model;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using la.avdecc.controller.model;
using NLog;

namespace DrasaZa
{
    internal class LaAvdeccStreamInfoProvider : ControllerObserver, IAvdeccStreamInfoProvider
    {
        public event EventHandler<StreamInputDynamicInfoChangedEvent> InputStreamDynamicInfoChanged;
        public event EventHandler<StreamOutputDynamicInfoChangedEvent> OutputStreamDynamicInfoChanged;
        public event EventHandler<StreamNameChangedEvent> InputStreamNameChanged;
        public event EventHandler<StreamNameChangedEvent> OutputStreamNameChanged;

        public event EventHandler<StreamCurrentFormatChangedEvent> InputStreamFormatChanged;
        public event EventHandler<StreamCurrentFormatChangedEvent> OutputStreamFormatChanged;
        public event EventHandler<StreamMsrpLatencyErrorChangedEvent> InputStreamMSRPErrorChanged;
        public event EventHandler<ulong> EntityOnline;
        public event EventHandler<ulong> EntityOffline;

        protected static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Holds only IDs announced through EntityOnline, and OnControllerOffline is its only
        /// reader.
        /// </summary>
        private readonly HashSet<ulong> _knownEntityIds = new HashSet<ulong>();

        public override Logger Logger => _logger;

        /// <summary>
        /// Raises EntityOffline for each known ID and then clears the set, so a later call raises
        /// nothing until entities come online again.
        /// </summary>
        public override void OnControllerOffline()
        {
            foreach (var entityId in _knownEntityIds)
            {
                EntityOffline?.Invoke(this, entityId);
            }

            _knownEntityIds.Clear();
        }

        public override void onEntityOnline(Controller controller, ControlledEntity entity)
        {
            if (!(IsMilanTalkerOrListener(entity)))
                return;

            // EntityOnline is raised before the replay below, so subscribers learn of the entity
            // before any stream event for it.
            _knownEntityIds.Add(GetEntityId(entity));
            EntityOnline?.Invoke(this, GetEntityId(entity));

            // Talkers replay their outputs and listeners their inputs. An entity that is both
            // replays both sets, outputs first.
            if (IsTalker(entity))
            {
                foreach (var kvp in entity.getCurrentConfigurationNode().streamOutputs)
                {
                    var name = kvp.Value.dynamicModel.objectName;
                    // The handlers are called directly with values from the current configuration,
                    // so each one applies its usual filter and name fallback.
                    onStreamOutputNameChanged(controller, entity, entity.getCurrentConfigurationIndex(), kvp.Key, name);
                    onStreamOutputFormatChanged(controller, entity, kvp.Key, kvp.Value.dynamicModel.streamFormat);
                    onStreamOutputDynamicInfoChanged(controller, entity, kvp.Key, kvp.Value.dynamicModel.streamDynamicInfo);
                }
            }

            if (IsListener(entity))
            {
                foreach (var kvp in entity.getCurrentConfigurationNode().streamInputs)
                {
                    var name = kvp.Value.dynamicModel.objectName;
                    onStreamInputNameChanged(controller, entity, entity.getCurrentConfigurationIndex(), kvp.Key, name);
                    onStreamInputFormatChanged(controller, entity, kvp.Key, kvp.Value.dynamicModel.streamFormat);
                    onStreamInputDynamicInfoChanged(controller, entity, kvp.Key, kvp.Value.dynamicModel.streamDynamicInfo);
                }

                // Diagnostics are replayed only for listeners, because they carry the per-input
                // latency flags.
                onDiagnosticsChanged(controller, entity, entity.getDiagnostics());
            }
        }

        /// <summary>
        /// Raises one event for every stream input in the current configuration, flagged when its
        /// index is in streamInputOverLatency. For example, inputs 0, 1 and 2 with over-latency set
        /// {1} give false, true and false.
        /// </summary>
        public override void onDiagnosticsChanged(Controller controller, ControlledEntity entity, ControlledEntity.Diagnostics diags)
        {
            foreach (ushort streamInputIndex in entity.getCurrentConfigurationNode().streamInputs.Keys)
            {
                InputStreamMSRPErrorChanged?.Invoke(this, new StreamMsrpLatencyErrorChangedEvent(GetEntityId(entity), streamInputIndex, diags.streamInputOverLatency.Contains(streamInputIndex)));
            }
        }

        public override void onEntityOffline(Controller controller, ControlledEntity entity)
        {
            // The ID is dropped from the set whatever the check says, but EntityOffline is raised
            // only for entities that pass it.
            _knownEntityIds.Remove(GetEntityId(entity));
            if (IsMilanTalkerOrListener(entity))
                EntityOffline?.Invoke(this, GetEntityId(entity));
        }

        public override void onStreamInputNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort streamIndex, AvdeccFixedString streamName)
        {
            if (!IsMilanTalkerOrListener(entity))
                return;

            var entityId = GetEntityId(entity);
            var name = streamName.toString();
            // An empty reported name falls back to the localized description when its reference is
            // valid; otherwise the event carries an empty name.
            if (name.Length == 0)
            {
                var streamNameReference = entity.getStreamInputNode(configurationIndex, streamIndex).staticModel.localizedDescription;
                if (streamNameReference.isValid())
                    name = entity.getLocalizedString(streamNameReference).toString();
            }

            _logger.Debug($"{GetControllerEntityId(controller)}: onStreamInputNameChanged {Utils.EntityIdToHex(entityId)} {streamIndex} {name}");

            InputStreamNameChanged?.Invoke(this, new StreamNameChangedEvent(entityId, streamIndex, name));
        }

        public override void onStreamInputFormatChanged(Controller controller, ControlledEntity entity, ushort streamIndex, StreamFormat streamFormat)
        {
            if (!IsMilanTalkerOrListener(entity))
                return;

            var entityId = GetEntityId(entity);
            var format = streamFormat.getValue();
            // The raw format value is logged as 16 hex digits and passed on unchanged.
            _logger.Debug($"{GetControllerEntityId(controller)}: onStreamInputFormatChanged {Utils.EntityIdToHex(entityId)} {streamIndex} 0x{format:X16}");

            InputStreamFormatChanged?.Invoke(this, new StreamCurrentFormatChangedEvent(entityId, streamIndex, format));
        }

        public override void onStreamInputDynamicInfoChanged(Controller controller, ControlledEntity entity, ushort streamIndex, StreamDynamicInfo info)
        {
            // Null dynamic info is ignored and raises no event.
            if (!IsMilanTalkerOrListener(entity) || info == null)
                return;

            var entityId = GetEntityId(entity);
            // The stream ID is used only for the log line; an absent or invalid ID is logged as an
            // empty string.
            var streamId = info.streamID != null && info.streamID.isValid() ? $"{info.streamID.getValue():X}" : "";
            _logger.Debug($"{GetControllerEntityId(controller)}: onStreamInputDynamicInfoChanged {Utils.EntityIdToHex(entityId)} {streamIndex} " +
                          $"ACMPStatus={info.acmpStatus.toString()} streamId={streamId} hasTalkerFailed={info.hasTalkerFailed} " +
                          $"ProbingStatus={info.probingStatus} MsrpFailureCode={info.msrpFailureCode}");

            // Optional probing status and MSRP failure code become 0 when absent. All three status
            // values are cast to the service's own enums by number.
            InputStreamDynamicInfoChanged?.Invoke(this, new StreamInputDynamicInfoChangedEvent()
            {
                EntityId = entityId,
                StreamIndex = streamIndex,
                DynamicInfo = new StreamInputDynamicInfo()
                {
                    HasTalkerFailed = info.hasTalkerFailed,
                    ProbingStatus = (ControllerServiceModel.Datastore.ProbingStatus)info.probingStatus.GetValueOrDefault(),
                    AcmpStatus = (AcmpStatus)info.acmpStatus.getValue(),
                    MsrpFailureCode = (ControllerServiceModel.Datastore.MsrpFailureCode)info.msrpFailureCode.GetValueOrDefault()
                }
            });
        }

        public override void onStreamOutputDynamicInfoChanged(Controller controller, ControlledEntity entity, ushort streamIndex, StreamDynamicInfo info)
        {
            // Null dynamic info is ignored here too.
            if (!IsMilanTalkerOrListener(entity) || info == null)
                return;

            var entityId = GetEntityId(entity);
            _logger.Debug($"{GetControllerEntityId(controller)}: onStreamOutputDynamicInfoChanged {Utils.EntityIdToHex(entityId)} {streamIndex} " +
                          $"msrpAccumulatedLatency {info.msrpAccumulatedLatency}");

            // Only the accumulated MSRP latency is carried over, and it becomes 0 when the entity
            // has not reported one.
            OutputStreamDynamicInfoChanged?.Invoke(this, new StreamOutputDynamicInfoChangedEvent()
            {
                EntityId = entityId,
                StreamIndex = streamIndex,
                DynamicInfo = new StreamOutputDynamicInfo()
                {
                    MsrpAccumulatedLatency = info.msrpAccumulatedLatency.GetValueOrDefault()
                }
            });
        }

        public override void onStreamOutputNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort streamIndex, AvdeccFixedString streamName)
        {
            if (!IsMilanTalkerOrListener(entity))
                return;

            var entityId = GetEntityId(entity);
            var name = streamName.toString();
            if (name.Length == 0)
            {
                // Same fallback as for inputs, but it reads the stream output node.
                var streamNameReference = entity.getStreamOutputNode(configurationIndex, streamIndex).staticModel.localizedDescription;
                if (streamNameReference.isValid())
                    name = entity.getLocalizedString(streamNameReference).toString();
            }

            _logger.Debug($"{GetControllerEntityId(controller)}: onStreamOutputNameChanged {Utils.EntityIdToHex(entityId)} {streamIndex} {name}");

            OutputStreamNameChanged?.Invoke(this, new StreamNameChangedEvent(entityId, streamIndex, name));
        }

        public override void onStreamOutputFormatChanged(Controller controller, ControlledEntity entity, ushort streamIndex, StreamFormat streamFormat)
        {
            if (!IsMilanTalkerOrListener(entity))
                return;

            var entityId = GetEntityId(entity);
            var format = streamFormat.getValue();
            _logger.Debug($"{GetControllerEntityId(controller)}: onStreamOutputFormatChanged {Utils.EntityIdToHex(entityId)} {streamIndex} 0x{format:X16}");

            // Output formats are reported through their own event, separate from input formats.
            OutputStreamFormatChanged?.Invoke(this, new StreamCurrentFormatChangedEvent(entityId, streamIndex, format));
        }
    }
}
