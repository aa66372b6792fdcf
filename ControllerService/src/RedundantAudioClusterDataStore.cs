using System;
using System.Collections.Generic;
using System.Linq;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;

namespace ControllerService;

/// <summary>
///     Implementation of IAudioClusterDataStore that combines two caches.
/// </summary>
internal class RedundantAudioClusterDataStore : IAudioClusterDataStore
{
    private readonly IAudioClusterDataStore[] _dataStores;

    #region Constructor(s)

    public RedundantAudioClusterDataStore(IAudioClusterDataStore primary, IAudioClusterDataStore secondary)
    {
        // Index 0 is the primary store and index 1 the secondary; the event handlers and
        // SetAudioClusterDataStore depend on this order.
        _dataStores = [primary, secondary];

        foreach (var dataStore in _dataStores)
        {
            SubscribeToDatastore(dataStore);
        }
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// A change reported by the secondary is passed on only when the primary has no cluster at that
    /// global index, so a name held by both interfaces raises one event, not two.
    /// </summary>
    private void OnInputAudioChannelNameChanged(object? sender, AudioChannelNameChangedEvent e)
    {
        // Bubble up events coming from primary
        if (sender == _dataStores[0])
        {
            InputAudioChannelNameChanged?.Invoke(this, e);
            return;
        }
        // Interface agnostic names should be provided regardless of the interface it is changed on
        var audioCluster = _dataStores[0].GetInputAudioClusterNames(e.EntityId).Find(item => item.GlobalIndex == e.Index);
        if (audioCluster is null)
        {
            InputAudioChannelNameChanged?.Invoke(this, e);
        }
    }

    private void OnOutputAudioChannelNameChanged(object? sender, AudioChannelNameChangedEvent e)
    {
        // Bubble up events coming from primary
        if (sender == _dataStores[0])
        {
            OutputAudioChannelNameChanged?.Invoke(this, e);
            return;
        }
        // Interface agnostic names should be provided regardless of the interface it is changed on
        var audioCluster = _dataStores[0].GetOutputAudioClusterNames(e.EntityId).Find(item => item.GlobalIndex == e.Index);
        if (audioCluster is null)
        {
            OutputAudioChannelNameChanged?.Invoke(this, e);
        }
    }

    #endregion

    #region IAudioClusterDataStore

    public event EventHandler<AudioChannelNameChangedEvent>? InputAudioChannelNameChanged;
    public event EventHandler<AudioChannelNameChangedEvent>? OutputAudioChannelNameChanged;

    /// <summary>
    ///     Gets the input audio clusters the given entity provides and their names. For metadata they exist in both cachces.
    /// </summary>
    /// <param name="entityId">Id of the entity.</param>
    /// <returns>The input audio clusters the entity provides and sets the respective name for.</returns>
    public List<AudioCluster> GetInputAudioClusterNames(ulong entityId)
    {
        var audioClusters = new List<AudioCluster>();
        // Stores are tried in primary-then-secondary order; the first non-empty list is returned
        // whole and the lists are never merged. If both are empty, the secondary's empty list is
        // returned.
        foreach (var dataStore in _dataStores)
        {
            // The first one that provides audio clusters is used without any merginge
            audioClusters = dataStore.GetInputAudioClusterNames(entityId);
            if (audioClusters.Count > 0)
            {
                break;
            }
        }

        return audioClusters;
    }

    /// <summary>
    ///     Gets the output audio clusters the given entity provides and their names. For metadata they exist in both cachces.
    /// </summary>
    /// <param name="entityId">Id of the entity.</param>
    /// <returns>The output audio clusters the entity provides and sets the respective name for.</returns>
    public List<AudioCluster> GetOutputAudioClusterNames(ulong entityId)
    {
        var audioClusters = new List<AudioCluster>();
        // Same rule as for inputs: the primary's list wins outright, and the secondary is used
        // only when the primary has nothing for this entity.
        foreach (var dataStore in _dataStores)
        {
            // The first one that provides audio clusters is used without any merginge
            audioClusters = dataStore.GetOutputAudioClusterNames(entityId);
            if (audioClusters.Count > 0)
            {
                break;
            }
        }

        return audioClusters;
    }

    #endregion

    #region Internal use by ControllerService

    /// <summary>
    ///     Internal method to inject the IAudioClusterDataStore implementations.
    /// </summary>
    /// <param name="interfaceIndex">Interface index of the implementation to set. 0 for primary and 1 for secondary.</param>
    /// <param name="audioClusterDataStore">The implementation to set.</param>
    internal void SetAudioClusterDataStore(int interfaceIndex, IAudioClusterDataStore audioClusterDataStore)
    {
        // interfaceIndex must be 0 or 1, or the array access throws before anything is changed.
        var oldDataStore = _dataStores[interfaceIndex];

        // The old store is unsubscribed before it is replaced so it can no longer raise events
        // through this object; skipping this would also leave a duplicate subscription when the
        // same store is set again.
        UnsubscribeFromDatastore(oldDataStore);

        _dataStores[interfaceIndex] = audioClusterDataStore;

        SubscribeToDatastore(audioClusterDataStore);
    }

    #endregion

    /// <summary>
    ///     Subscribes to events coming from given data store.
    /// </summary>
    /// <param name="dataStore">The data store.</param>
    private void SubscribeToDatastore(IAudioClusterDataStore dataStore)
    {
        dataStore.OutputAudioChannelNameChanged += OnOutputAudioChannelNameChanged;
        dataStore.InputAudioChannelNameChanged += OnInputAudioChannelNameChanged;
    }

    /// <summary>
    ///     Unsubscribes to events coming from given data store.
    /// </summary>
    /// <param name="dataStore">The data store.</param>
    private void UnsubscribeFromDatastore(IAudioClusterDataStore dataStore)
    {
        dataStore.OutputAudioChannelNameChanged -= OnOutputAudioChannelNameChanged;
        dataStore.InputAudioChannelNameChanged -= OnInputAudioChannelNameChanged;
    }

    public AudioCluster? GetInputAudioClusterByGlobalIndex(ulong entityId, uint globalIndex)
    {
        // The first non-null cluster wins, so the primary hides a secondary cluster with the same
        // global index.
        foreach (var dataStore in _dataStores)
        {
            var cluster = dataStore.GetInputAudioClusterByGlobalIndex(entityId, globalIndex);
            if (cluster is not null)
            {
                return cluster;
            }
        }

        return null;
    }

    public AudioCluster? GetOutputAudioClusterByGlobalIndex(ulong entityId, uint globalIndex)
    {
        foreach (var dataStore in _dataStores)
        {
            var cluster = dataStore.GetOutputAudioClusterByGlobalIndex(entityId, globalIndex);
            if (cluster is not null)
            {
                return cluster;
            }
        }

        return null;
    }

    public IEnumerable<UInt64> GetEntityIds()
    {
        // The set removes duplicates, so an entity known on both interfaces is listed once.
        HashSet<ulong> entityIds = new();
        foreach (var dataStore in _dataStores)
        {
            entityIds.UnionWith(dataStore.GetEntityIds());
        }

        return entityIds;
    }
}
