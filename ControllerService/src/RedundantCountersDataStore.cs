using ControllerServiceModel.Datastore;

namespace ControllerService;

/// <summary>
/// Combines the counters stores of the primary (index 0) and the secondary (index 1)
/// controller. The primary's counters win; the secondary's are used, and its change events
/// passed on, only where the primary has no counters for the entity (or input stream).
/// </summary>
internal class RedundantCountersDataStore : IAvdeccCountersDataStore
{
    private readonly IAvdeccCountersDataStore[] _dataStores;

    /// <inheritdoc/>
    public event EventHandler<InputStreamCountersChangedEventArgs>? InputStreamCountersChanged;

    /// <inheritdoc/>
    public event EventHandler<EntityCountersChangedEventArgs>? EntityCountersChanged;

    /// <summary>
    /// Takes the stores of the primary and the secondary controller.
    /// </summary>
    public RedundantCountersDataStore(IAvdeccCountersDataStore primary, IAvdeccCountersDataStore secondary)
    {
        _dataStores = [primary, secondary];
        foreach (var dataStore in _dataStores)
            Subscribe(dataStore);
    }

    /// <summary>
    /// Replaces the store of one controller (0 primary, 1 secondary); the old one no longer
    /// raises events through this object.
    /// </summary>
    internal void SetCountersDataStore(int index, IAvdeccCountersDataStore dataStore)
    {
        var oldDataStore = _dataStores[index];
        Unsubscribe(oldDataStore);
        _dataStores[index] = dataStore;
        Subscribe(dataStore);
    }

    /// <summary>
    /// The primary's input stream counters of the entity when it has any, otherwise the
    /// secondary's.
    /// </summary>
    public Dictionary<ushort, Dictionary<StreamInputCountersType, uint>> GetInputStreamCountersForEntity(ulong entityId)
    {
        var counters = new Dictionary<ushort, Dictionary<StreamInputCountersType, uint>>();
        foreach (var dataStore in _dataStores)
        {
            counters = dataStore.GetInputStreamCountersForEntity(entityId);
            if (counters.Count > 0)
                break;
        }

        return counters;
    }

    /// <summary>
    /// The primary's counters of the entity when it has any, otherwise the secondary's.
    /// </summary>
    public Dictionary<EntityCountersType, ulong> GetEntityCounters(ulong entityId)
    {
        var counters = new Dictionary<EntityCountersType, ulong>();
        foreach (var dataStore in _dataStores)
        {
            counters = dataStore.GetEntityCounters(entityId);
            if (counters.Count > 0)
                break;
        }

        return counters;
    }

    /// <summary>
    /// Entities known to either store, each once.
    /// </summary>
    public IEnumerable<ulong> GetEntityIds()
    {
        var entityIds = new HashSet<ulong>();
        foreach (var dataStore in _dataStores)
            entityIds.UnionWith(dataStore.GetEntityIds());

        return entityIds;
    }

    private void OnInputStreamCountersChanged(object? sender, InputStreamCountersChangedEventArgs e)
    {
        if (sender == _dataStores[0] || !_dataStores[0].GetInputStreamCountersForEntity(e.EntityId).ContainsKey(e.StreamIndex))
            InputStreamCountersChanged?.Invoke(this, e);
    }

    private void OnEntityCountersChanged(object? sender, EntityCountersChangedEventArgs e)
    {
        if (sender == _dataStores[0] || _dataStores[0].GetEntityCounters(e.EntityId).Count == 0)
            EntityCountersChanged?.Invoke(this, e);
    }

    private void Subscribe(IAvdeccCountersDataStore dataStore)
    {
        dataStore.InputStreamCountersChanged += OnInputStreamCountersChanged;
        dataStore.EntityCountersChanged += OnEntityCountersChanged;
    }

    private void Unsubscribe(IAvdeccCountersDataStore dataStore)
    {
        dataStore.InputStreamCountersChanged -= OnInputStreamCountersChanged;
        dataStore.EntityCountersChanged -= OnEntityCountersChanged;
    }
}
