/*
 * Keeps the input and output audio clusters of audio unit 0 for each entity and reports their
 * names through the two name-changed events. onEntityOnline builds both lists with ReadClusters
 * and raises an event per cluster. onAudioClusterNameChanged swaps in a renamed copy via Rename
 * and raises one event per matching side, and onEntityOffline drops the entity without events.
 * Stored lists are never edited in place, and readers get copies.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using la.avdecc.controller;
using la.avdecc.controller.model;
using la.avdecc.entity.model;
using NLog;

namespace DrasaZa
{
    /// <summary>
    /// Names of the audio clusters of audio unit 0 of Milan talkers and listeners. A cluster's
    /// global index counts the clusters of the lower stream ports first, as the channel mappings
    /// do; its AVB index is its descriptor index.
    /// </summary>
    public class LaAudioClusterDataStore : ControllerObserver, IAudioClusterDataStore
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Clusters by entity ID; a list is replaced whole on every change.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, List<AudioCluster>> _inputClusters = new ConcurrentDictionary<ulong, List<AudioCluster>>();
        private readonly ConcurrentDictionary<ulong, List<AudioCluster>> _outputClusters = new ConcurrentDictionary<ulong, List<AudioCluster>>();

        /// <inheritdoc/>
        public event EventHandler<AudioChannelNameChangedEvent>? InputAudioChannelNameChanged;

        /// <inheritdoc/>
        public event EventHandler<AudioChannelNameChangedEvent>? OutputAudioChannelNameChanged;

        /// <inheritdoc/>
        public override Logger Logger => _logger;

        /// <inheritdoc/>
        public List<AudioCluster> GetInputAudioClusterNames(ulong entityId)
        {
            // Returns a copy, so callers can't alter the stored list. An unknown entity gives an
            // empty list rather than null.
            return _inputClusters.TryGetValue(entityId, out var clusters) ? clusters.ToList() : new List<AudioCluster>();
        }

        /// <inheritdoc/>
        public List<AudioCluster> GetOutputAudioClusterNames(ulong entityId)
        {
            return _outputClusters.TryGetValue(entityId, out var clusters) ? clusters.ToList() : new List<AudioCluster>();
        }

        /// <inheritdoc/>
        public AudioCluster? GetInputAudioClusterByGlobalIndex(ulong entityId, uint globalIndex)
        {
            // Linear search over a fresh copy of the stored list.
            return GetInputAudioClusterNames(entityId).Find(c => c.GlobalIndex == globalIndex);
        }

        /// <inheritdoc/>
        public AudioCluster? GetOutputAudioClusterByGlobalIndex(ulong entityId, uint globalIndex)
        {
            return GetOutputAudioClusterNames(entityId).Find(c => c.GlobalIndex == globalIndex);
        }

        /// <inheritdoc/>
        public IEnumerable<ulong> GetEntityIds()
        {
            // Both dictionaries get their entries together in onEntityOnline, but the union still
            // covers an entity present in only one of them.
            return _inputClusters.Keys.Union(_outputClusters.Keys).ToList();
        }

        public override void onEntityOnline(Controller controller, ControlledEntity entity)
        {
            // Entities that fail this test get no entry, so every getter treats them as unknown.
            if (!IsMilanTalkerOrListener(entity))
                return;

            var entityId = GetEntityId(entity);
            // Both lists start empty, so an entity without audio unit 0 is still stored, with no
            // clusters.
            var inputClusters = new List<AudioCluster>();
            var outputClusters = new List<AudioCluster>();
            foreach (var (audioUnitIndex, audioUnit) in entity.getCurrentConfigurationNode().audioUnits)
            {
                if (audioUnitIndex != 0)
                    continue;

                inputClusters = ReadClusters(entity, audioUnit.streamPortInputs.Select(p => p.Value));
                outputClusters = ReadClusters(entity, audioUnit.streamPortOutputs.Select(p => p.Value));
            }

            _inputClusters[entityId] = inputClusters;
            _outputClusters[entityId] = outputClusters;
            // An event is raised for every cluster, including ones whose name came out empty.
            foreach (var cluster in inputClusters)
            {
                InputAudioChannelNameChanged?.Invoke(this, new AudioChannelNameChangedEvent(entityId, cluster.GlobalIndex, cluster.Name));
            }

            foreach (var cluster in outputClusters)
            {
                OutputAudioChannelNameChanged?.Invoke(this, new AudioChannelNameChangedEvent(entityId, cluster.GlobalIndex, cluster.Name));
            }
        }

        public override void onEntityOffline(Controller controller, ControlledEntity entity)
        {
            // There is no Milan test here: removing an entity that was never stored does nothing,
            // and no events are raised.
            var entityId = GetEntityId(entity);
            _inputClusters.TryRemove(entityId, out _);
            _outputClusters.TryRemove(entityId, out _);
        }

        public override void onAudioClusterNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort audioClusterIndex, AvdeccFixedString audioClusterName)
        {
            // A rename in a configuration other than the current one is ignored, because the
            // stored clusters were read from the current configuration.
            if (!IsMilanTalkerOrListener(entity) || configurationIndex != entity.getCurrentConfigurationIndex())
                return;

            var entityId = GetEntityId(entity);
            var name = audioClusterName.toString();
            _logger.Debug($"entity {Utils.EntityIdToHex(entityId)} audio cluster {audioClusterIndex} name {name}");
            // The descriptor index is tried in both stores. Each side that holds a cluster with
            // that AVB index is renamed and raises its own event.
            if (Rename(_inputClusters, entityId, audioClusterIndex, name) is { } input)
            {
                InputAudioChannelNameChanged?.Invoke(this, new AudioChannelNameChangedEvent(entityId, input.GlobalIndex, input.Name));
            }

            if (Rename(_outputClusters, entityId, audioClusterIndex, name) is { } output)
            {
                OutputAudioChannelNameChanged?.Invoke(this, new AudioChannelNameChangedEvent(entityId, output.GlobalIndex, output.Name));
            }
        }

        /// <summary>
        /// The clusters of the ports in port order; an empty name falls back to the localized
        /// description when that is valid.
        /// </summary>
        private static List<AudioCluster> ReadClusters(ControlledEntity entity, IEnumerable<StreamPortNode> streamPorts)
        {
            var clusters = new List<AudioCluster>();
            // Sum of numberOfClusters over the ports already read. It turns positions within a
            // port into positions across the whole entity.
            var globalIndexOffset = 0;
            foreach (var streamPort in streamPorts)
            {
                var baseCluster = streamPort.staticModel.baseCluster;
                foreach (var (clusterIndex, clusterNode) in streamPort.audioClusters)
                {
                    var name = clusterNode.dynamicModel.objectName.toString();
                    // When the object name is empty and the description is invalid, the name stays
                    // empty.
                    if (name.Length == 0)
                    {
                        var description = clusterNode.staticModel.localizedDescription;
                        if (description.isValid())
                            name = entity.getLocalizedString(description).toString();
                    }

                    // Example: port 0 has baseCluster 0 and 2 clusters, then port 1 has
                    // baseCluster 2. Cluster 3 of port 1 gets global index 2 + 3 - 2 = 3, and its
                    // AvbIndex stays 3. The cast keeps only the low 16 bits.
                    clusters.Add(new AudioCluster((ushort)(globalIndexOffset + clusterIndex - baseCluster), clusterIndex, name));
                }

                // The declared count is added, not the number of clusters iterated, so the offset
                // follows the descriptor even if the node map holds fewer entries.
                globalIndexOffset += streamPort.staticModel.numberOfClusters;
            }

            return clusters;
        }

        /// <summary>
        /// Renames the cluster with descriptor index <paramref name="avbIndex"/>; null when the
        /// entity has no such cluster.
        /// </summary>
        private static AudioCluster? Rename(ConcurrentDictionary<ulong, List<AudioCluster>> store, ulong entityId, ushort avbIndex, string name)
        {
            if (!store.TryGetValue(entityId, out var clusters))
                return null;

            // Only the first cluster with this descriptor index is renamed.
            var position = clusters.FindIndex(c => c.AvbIndex == avbIndex);
            if (position < 0)
                return null;

            // The record is copied with the new name into a new list that replaces the stored one.
            // Lists already handed out or being read keep the old name.
            var renamed = clusters[position] with { Name = name };
            var updated = clusters.ToList();
            updated[position] = renamed;
            store[entityId] = updated;
            return renamed;
        }
    }
}
