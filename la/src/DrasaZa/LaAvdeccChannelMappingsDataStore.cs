/*
 * Keeps the current input and output audio channel mappings of each Milan talker or listener,
 * keyed by entity id and then by stream port index. Whenever one port changes, the store publishes
 * the full list for that entity. Updates come from the controller's stream-port callbacks, and
 * onEntityOnline replays them for the stream ports of audio unit 0 so the store is filled as soon
 * as an entity appears. Each stored mapping gets a global index, the cluster counts of all
 * lower-numbered ports plus its own cluster offset, and a cluster index, the port's base cluster
 * plus that offset. Change events are raised only for entities in the online set.
 */
using System;
using la.avdecc.controller;
using la.avdecc.controller.model;
using la.avdecc.entity.model;
using la.avdecc;
using NLog;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;

namespace DrasaZa
{
    public class LaAvdeccChannelMappingsDataStore : ControllerObserver, IChannelMappingsDataStore
    {

        private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Entity id, then stream port index, then that port's converted mappings. Replacing one
        /// port's entry leaves the other ports of the same entity untouched.
        /// </summary>
        private readonly ConcurrentDictionary<UInt64, ConcurrentDictionary<UInt16, ICollection<ChannelMapping>>> _inputMappings = new ConcurrentDictionary<UInt64, ConcurrentDictionary<UInt16, ICollection<ChannelMapping>>>();
        private readonly ConcurrentDictionary<UInt64, ConcurrentDictionary<UInt16, ICollection<ChannelMapping>>> _outputMappings = new ConcurrentDictionary<UInt64, ConcurrentDictionary<UInt16, ICollection<ChannelMapping>>>();

        /// <summary>
        /// Entities are added in onEntityOnline and removed in onEntityOffline, and only updates
        /// for entities in this set raise change events.
        /// </summary>
        private readonly HashSet<UInt64> _onlineEntities = new HashSet<ulong>();

        public event EventHandler<IChannelMappingsDataStore.ChannelMappingsChangedEvent>? InputMappingsChanged;
        public event EventHandler<IChannelMappingsDataStore.ChannelMappingsChangedEvent>? OutputMappingsChanged;

        public override NLog.Logger Logger
        {
            get
            {
                return _logger;
            }
        }

        /// <summary>
        /// Flattens every stored port of the entity into a new list, in the dictionary's
        /// enumeration order, which is not guaranteed to follow port order. An unknown entity
        /// yields an empty list.
        /// </summary>
        public IReadOnlyCollection<ChannelMapping> GetInputMappingsForEntity(UInt64 entityId)
        {
            List<ChannelMapping> result = new List<ChannelMapping>();

            if(_inputMappings.TryGetValue(entityId, out var streamPortMappings))
            {
                foreach (var value in streamPortMappings.Values)
                {
                    result.AddRange(value);
                }
            }


            return result;
        }

        /// <summary>
        /// Same flattening as the input getter, applied to the output store.
        /// </summary>
        public IReadOnlyCollection<ChannelMapping> GetOutputMappingsForEntity(UInt64 entityId)
        {
            List<ChannelMapping> result = new List<ChannelMapping>();

            if (_outputMappings.TryGetValue(entityId, out var streamPortMappings))
            {
                foreach (var value in streamPortMappings.Values)
                {
                    result.AddRange(value);
                }
            }


            return result;
        }

        /// <summary>
        /// Builds a snapshot in which each entity present in the store, including entities now
        /// offline, maps to a freshly flattened list.
        /// </summary>
        public IDictionary<UInt64, IReadOnlyCollection<ChannelMapping>> GetInputMappings()
        {
            return _inputMappings.ToDictionary(kvp => kvp.Key, kvp => GetInputMappingsForEntity(kvp.Key));
        }

        public IDictionary<UInt64, IReadOnlyCollection<ChannelMapping>> GetOutputMappings()
        {
            return _outputMappings.ToDictionary(kvp => kvp.Key, kvp => GetOutputMappingsForEntity(kvp.Key));
        }

        public override void onEntityOnline(la.avdecc.controller.Controller controller, la.avdecc.controller.ControlledEntity entity)
        {
            if (IsMilanTalkerOrListener(entity))
            {
                var entityId = GetEntityId(entity);

                // Add to online entities
                _onlineEntities.Add(entityId);

                // Runs after the entity has joined the online set, so each replayed port update
                // below raises its change event.
                var currentConfiguration = entity.getCurrentConfigurationNode();
                foreach (var (audioUnitIndex, audioUnit) in currentConfiguration.audioUnits)
                {
                    // Only audio unit 0 is read; stream ports of any other audio unit are never
                    // stored.
                    if (audioUnitIndex == 0)
                    {
                        // Get cluster mappings for ingress streams.
                        foreach (var (streamPortIndex, streamPortInput) in audioUnit.streamPortInputs)
                        {
                            // Input ports without a dynamic map are skipped. Only the output side
                            // falls back to static maps.
                            if (streamPortInput.staticModel.hasDynamicAudioMap)
                            {
                                onStreamPortInputAudioMappingsChanged(controller, entity, streamPortIndex);
                            }
                        }

                        // Get cluster mappings for egress streams.
                        foreach (var (streamPortIndex, streamPortOutput) in audioUnit.streamPortOutputs)
                        {
                            if (streamPortOutput.staticModel.hasDynamicAudioMap)
                            {
                                onStreamPortOutputAudioMappingsChanged(controller, entity, streamPortIndex);
                            }
                            else if (streamPortOutput.audioMaps.Count > 0)
                            {
                                // We will sort of emulate dynamic audio maps in this case
                                var mappings = new AudioMappingVector();
                                // Joins all static maps of the port in the order the map
                                // dictionary enumerates them. The result is then stored exactly as
                                // a dynamic update would be.
                                foreach (var (staticMapIndex, staticMapNode) in streamPortOutput.audioMaps)
                                {
                                    mappings.AddRange(staticMapNode.staticModel.mappings);
                                }
                                UpdateStreamPortOutputAudioMappings(entity, streamPortIndex, mappings);
                            }
                        }
                    }
                }
            }
        }

        public override void onEntityOffline(la.avdecc.controller.Controller controller, la.avdecc.controller.ControlledEntity entity)
        {
            // There is no Milan check here; removing an id that was never added does nothing.
            var entityId = GetEntityId(entity);
            _onlineEntities.Remove(entityId);

            // Subscribers get an empty list that clears the entity, but only when something was
            // stored. The stored mappings are kept, so the getters still return them after the
            // entity goes offline.
            if (GetInputMappingsForEntity(entityId).Count > 0)
                InputMappingsChanged?.Invoke(this, new IChannelMappingsDataStore.ChannelMappingsChangedEvent(entityId, new List<ChannelMapping>()));
            if (GetOutputMappingsForEntity(entityId).Count > 0)
                OutputMappingsChanged?.Invoke(this, new IChannelMappingsDataStore.ChannelMappingsChangedEvent(entityId, new List<ChannelMapping>()));
        }

        public override void onStreamPortInputAudioMappingsChanged(Controller controller, ControlledEntity entity, ushort streamPortIndex)
        {
            if (IsMilanTalkerOrListener(entity))
            {
                // Uses the non-redundant mappings. The port node supplies the baseCluster used for
                // the logged and stored cluster indices.
                var channelMappings = entity.getStreamPortInputNonRedundantAudioMappings(streamPortIndex);
                var streamPort = entity.getStreamPortInputNode(entity.getCurrentConfigurationIndex(), streamPortIndex);
                // Built only for the debug log below. The third value of each tuple is the
                // absolute cluster index.
                var mappingString = string.Join(", ", channelMappings.ToList().ConvertAll(cm => $"({cm.streamIndex}, {cm.streamChannel}, {cm.clusterOffset + streamPort.staticModel.baseCluster})"));

                var entityId = GetEntityId(entity);
                if (!_inputMappings.TryGetValue(entityId, out var streamPortMappings))
                {
                    // Create new value for entity if not found
                    streamPortMappings = new ConcurrentDictionary<ushort, ICollection<ChannelMapping>>();
                    _inputMappings[entityId] = streamPortMappings;
                }
                // Adds up numberOfClusters of ports 0 to streamPortIndex-1. For example, if ports
                // 0 and 1 have 8 and 4 clusters, port 2 gets an offset of 12. Every lower port
                // index must resolve to a node in the current configuration.
                var mappingsOffset = 0;
                for (ushort currentIndex = 0; currentIndex < streamPortIndex; currentIndex++)
                {
                    var currentStreamPortNode = entity.getStreamPortInputNode(entity.getCurrentConfigurationIndex(), currentIndex);
                    mappingsOffset += currentStreamPortNode.staticModel.numberOfClusters;
                }

                _logger.Debug($"entity {Utils.EntityIdToHex(entityId)} InputMappingsChanged {mappingString}");
                // Replaces only this port's list, and the event then carries the flattened list of
                // all the entity's input ports.
                streamPortMappings[streamPortIndex] = ConvertChannelMappingVector(channelMappings, mappingsOffset, streamPort.staticModel.baseCluster);

                if (_onlineEntities.Contains(entityId))
                {
                    InputMappingsChanged?.Invoke(this, new IChannelMappingsDataStore.ChannelMappingsChangedEvent(entityId, GetInputMappingsForEntity(entityId)));
                }
            }
        }

        public override void onStreamPortOutputAudioMappingsChanged(Controller controller, ControlledEntity entity, ushort streamPortIndex)
        {
            if (IsMilanTalkerOrListener(entity))
            {
                var channelMappings = entity.getStreamPortOutputNonRedundantAudioMappings(streamPortIndex);
                UpdateStreamPortOutputAudioMappings(entity, streamPortIndex, channelMappings);
            }
        }

        /// <summary>
        /// Used both by the dynamic output callback and by the static-map fallback in
        /// onEntityOnline. It follows the same steps as the input handler, but on the output store
        /// and output port nodes.
        /// </summary>
        private void UpdateStreamPortOutputAudioMappings(ControlledEntity entity, ushort streamPortIndex, AudioMappingVector channelMappings)
        {
            var entityId = GetEntityId(entity);
            var streamPort = entity.getStreamPortOutputNode(entity.getCurrentConfigurationIndex(), streamPortIndex);
            var mappingString = string.Join(", ", channelMappings.ToList().ConvertAll(cm => $"({cm.streamIndex}, {cm.streamChannel}, {cm.clusterOffset + streamPort.staticModel.baseCluster})"));

            if (!_outputMappings.TryGetValue(entityId, out var streamPortMappings))
            {
                // Create new value for entity if not found
                streamPortMappings = new ConcurrentDictionary<ushort, ICollection<ChannelMapping>>();
                _outputMappings[entityId] = streamPortMappings;
            }

            // We need to feed all mappings from all clusters to get the proper indices of the vector
            // Since we are feeding all the mappings, it means we will also match all target mappings
            // Lets calculate the offset index of stream port cluster mappings
            var mappingsOffset = 0;
            // Same cluster-count sum as on the input side. For example, output ports with 2 and 6
            // clusters give port 2 an offset of 8.
            for (ushort currentIndex = 0; currentIndex < streamPortIndex; currentIndex++)
            {
                var currentStreamPortNode = entity.getStreamPortOutputNode(entity.getCurrentConfigurationIndex(), currentIndex);
                mappingsOffset += currentStreamPortNode.staticModel.numberOfClusters;
            }

            _logger.Debug($"entity {Utils.EntityIdToHex(entityId)} OutputMappingsChanged {mappingString}");
            // Replaces only this port's entry; the published list covers every stored output port
            // of the entity.
            streamPortMappings[streamPortIndex] = ConvertChannelMappingVector(channelMappings, mappingsOffset, streamPort.staticModel.baseCluster);

            if (_onlineEntities.Contains(entityId))
            {
                OutputMappingsChanged?.Invoke(this, new IChannelMappingsDataStore.ChannelMappingsChangedEvent(entityId, GetOutputMappingsForEntity(entityId)));
            }
        }

        /// <summary>
        /// Converts each mapping. For example, with offset 12, base cluster 16 and cluster offset
        /// 3, globalIndex is 15 and clusterIndex is 19. Both are cast to ushort, so sums above
        /// 65535 wrap around.
        /// </summary>
        private ICollection<ChannelMapping> ConvertChannelMappingVector(AudioMappingVector vector, int globalIndexOffset, ushort baseCluster)
        {
            var result = vector.ToList().ConvertAll(m => {
                // global index: offset within the stream port + offset within the cluster
                int globalIndex = globalIndexOffset + m.clusterOffset;
                return
                    new ChannelMapping(
                        streamId: m.streamIndex,
                        streamChannel: m.streamChannel,
                        globalIndex: (ushort)globalIndex,
                        clusterIndex: (ushort)(m.clusterOffset + baseCluster));
            });
            return result;
        }
    }
}
