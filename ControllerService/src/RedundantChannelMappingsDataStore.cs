using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;

namespace ControllerService;

/// <summary>
/// Combines the channel mapping stores of the primary (index 0) and the secondary (index 1)
/// controller. The primary's mappings of an entity win; the secondary's are used, and its change
/// events passed on, only for entities the primary has no mappings for.
/// </summary>
internal class RedundantChannelMappingsDataStore : IChannelMappingsDataStore
{
    private readonly IChannelMappingsDataStore[] _dataStores;

    /// <inheritdoc/>
    public event EventHandler<IChannelMappingsDataStore.ChannelMappingsChangedEvent>? InputMappingsChanged;

    /// <inheritdoc/>
    public event EventHandler<IChannelMappingsDataStore.ChannelMappingsChangedEvent>? OutputMappingsChanged;

    /// <summary>
    /// Takes the stores of the primary and the secondary controller.
    /// </summary>
    public RedundantChannelMappingsDataStore(IChannelMappingsDataStore primary, IChannelMappingsDataStore secondary)
    {
        _dataStores = [primary, secondary];
        foreach (var dataStore in _dataStores)
            Subscribe(dataStore);
    }

    /// <summary>
    /// Replaces the store of one controller (0 primary, 1 secondary); the old one no longer
    /// raises events through this object.
    /// </summary>
    internal void SetChannelMappingsDataStore(int index, IChannelMappingsDataStore dataStore)
    {
        var oldDataStore = _dataStores[index];
        Unsubscribe(oldDataStore);
        _dataStores[index] = dataStore;
        Subscribe(dataStore);
    }

    /// <summary>
    /// The primary's mappings when it has any, otherwise the secondary's.
    /// </summary>
    public IReadOnlyCollection<ChannelMapping> GetInputMappingsForEntity(ulong entityId)
    {
        return FirstNotEmpty(s => s.GetInputMappingsForEntity(entityId));
    }

    /// <summary>
    /// The primary's mappings when it has any, otherwise the secondary's.
    /// </summary>
    public IReadOnlyCollection<ChannelMapping> GetOutputMappingsForEntity(ulong entityId)
    {
        return FirstNotEmpty(s => s.GetOutputMappingsForEntity(entityId));
    }

    /// <summary>
    /// Mappings of every entity; for an entity both stores know, the primary's entry.
    /// </summary>
    public IDictionary<ulong, IReadOnlyCollection<ChannelMapping>> GetInputMappings()
    {
        return Merge(s => s.GetInputMappings());
    }

    /// <summary>
    /// Mappings of every entity; for an entity both stores know, the primary's entry.
    /// </summary>
    public IDictionary<ulong, IReadOnlyCollection<ChannelMapping>> GetOutputMappings()
    {
        return Merge(s => s.GetOutputMappings());
    }

    private IReadOnlyCollection<ChannelMapping> FirstNotEmpty(Func<IChannelMappingsDataStore, IReadOnlyCollection<ChannelMapping>> get)
    {
        IReadOnlyCollection<ChannelMapping> result = Array.Empty<ChannelMapping>();
        foreach (var dataStore in _dataStores)
        {
            result = get(dataStore);
            if (result.Count > 0)
                break;
        }

        return result;
    }

    private IDictionary<ulong, IReadOnlyCollection<ChannelMapping>> Merge(
        Func<IChannelMappingsDataStore, IDictionary<ulong, IReadOnlyCollection<ChannelMapping>>> get)
    {
        var result = new Dictionary<ulong, IReadOnlyCollection<ChannelMapping>>(get(_dataStores[0]));
        foreach (var (entityId, mappings) in get(_dataStores[1]))
            result.TryAdd(entityId, mappings);

        return result;
    }

    private void OnInputMappingsChanged(object? sender, IChannelMappingsDataStore.ChannelMappingsChangedEvent e)
    {
        if (sender == _dataStores[0] || _dataStores[0].GetInputMappingsForEntity(e.EntityId).Count == 0)
            InputMappingsChanged?.Invoke(this, e);
    }

    private void OnOutputMappingsChanged(object? sender, IChannelMappingsDataStore.ChannelMappingsChangedEvent e)
    {
        if (sender == _dataStores[0] || _dataStores[0].GetOutputMappingsForEntity(e.EntityId).Count == 0)
            OutputMappingsChanged?.Invoke(this, e);
    }

    private void Subscribe(IChannelMappingsDataStore dataStore)
    {
        dataStore.InputMappingsChanged += OnInputMappingsChanged;
        dataStore.OutputMappingsChanged += OnOutputMappingsChanged;
    }

    private void Unsubscribe(IChannelMappingsDataStore dataStore)
    {
        dataStore.InputMappingsChanged -= OnInputMappingsChanged;
        dataStore.OutputMappingsChanged -= OnOutputMappingsChanged;
    }
}
