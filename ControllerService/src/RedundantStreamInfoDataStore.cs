using ControllerServiceModel.Datastore;

namespace ControllerService;

/// <summary>
/// Combines the stream info stores of the primary (index 0) and the secondary (index 1)
/// controller. The primary's data wins; the secondary's is used only where the primary has
/// nothing for the entity, and its change events are passed on only for streams the primary does
/// not know.
/// </summary>
internal class RedundantStreamInfoDataStore : IAvdeccStreamInfoDataStore
{
    private readonly IAvdeccStreamInfoDataStore[] _dataStores;

    /// <inheritdoc/>
    public event EventHandler<StreamNameChangedEvent>? InputStreamNameChanged;
    /// <inheritdoc/>
    public event EventHandler<StreamNameChangedEvent>? OutputStreamNameChanged;
    /// <inheritdoc/>
    public event EventHandler<StreamCurrentFormatChangedEvent>? InputStreamFormatChanged;
    /// <inheritdoc/>
    public event EventHandler<StreamCurrentFormatChangedEvent>? OutputStreamFormatChanged;
    /// <inheritdoc/>
    public event EventHandler<StreamInputDynamicInfoChangedEvent>? InputStreamDynamicInfoChanged;
    /// <inheritdoc/>
    public event EventHandler<StreamOutputDynamicInfoChangedEvent>? OutputStreamDynamicInfoChanged;
    /// <inheritdoc/>
    public event EventHandler<StreamMsrpLatencyErrorChangedEvent>? InputStreamMSRPErrorChanged;
    /// <inheritdoc/>
    public event EventHandler<ulong>? EntityOnline;
    /// <inheritdoc/>
    public event EventHandler<ulong>? EntityOffline;

    /// <summary>
    /// Takes the stores of the primary and the secondary controller.
    /// </summary>
    public RedundantStreamInfoDataStore(IAvdeccStreamInfoDataStore primary, IAvdeccStreamInfoDataStore secondary)
    {
        _dataStores = [primary, secondary];
        foreach (var dataStore in _dataStores)
            Subscribe(dataStore);
    }

    /// <summary>
    /// The store of one controller: 0 primary, 1 secondary.
    /// </summary>
    public IAvdeccStreamInfoDataStore GetDataStoreForInterface(int index)
    {
        return _dataStores[index];
    }

    /// <summary>
    /// Replaces the store of one controller; the old one no longer raises events through this
    /// object.
    /// </summary>
    internal void SetStreamInfoDataStore(int index, IAvdeccStreamInfoDataStore dataStore)
    {
        var oldDataStore = _dataStores[index];
        Unsubscribe(oldDataStore);
        _dataStores[index] = dataStore;
        Subscribe(dataStore);
    }

    /// <summary>
    /// Entities known to either store, each once.
    /// </summary>
    public ICollection<ulong> GetEntityIds()
    {
        var entityIds = new HashSet<ulong>();
        foreach (var dataStore in _dataStores)
            entityIds.UnionWith(dataStore.GetEntityIds());

        return entityIds;
    }

    /// <inheritdoc/>
    public IDictionary<ushort, string> GetInputStreamNames(ulong entityId) => FirstNotEmpty(s => s.GetInputStreamNames(entityId));

    /// <inheritdoc/>
    public IDictionary<ushort, string> GetOutputStreamNames(ulong entityId) => FirstNotEmpty(s => s.GetOutputStreamNames(entityId));

    /// <inheritdoc/>
    public IDictionary<ushort, StreamInputDynamicInfo> GetInputStreamDynamicInfo(ulong entityId) => FirstNotEmpty(s => s.GetInputStreamDynamicInfo(entityId));

    /// <inheritdoc/>
    public IDictionary<ushort, StreamOutputDynamicInfo> GetOutputStreamDynamicInfo(ulong entityId) => FirstNotEmpty(s => s.GetOutputStreamDynamicInfo(entityId));

    /// <inheritdoc/>
    public IDictionary<ushort, ulong> GetInputStreamFormats(ulong entityId) => FirstNotEmpty(s => s.GetInputStreamFormats(entityId));

    /// <inheritdoc/>
    public IDictionary<ushort, ulong> GetOutputStreamFormats(ulong entityId) => FirstNotEmpty(s => s.GetOutputStreamFormats(entityId));

    /// <inheritdoc/>
    public IDictionary<ushort, bool> GetInputStreamMSRPErrors(ulong entityId) => FirstNotEmpty(s => s.GetInputStreamMSRPErrors(entityId));

    /// <summary>
    /// The primary's dictionary when it holds anything, otherwise the secondary's (which may be
    /// empty). The dictionaries are never merged.
    /// </summary>
    private IDictionary<ushort, T> FirstNotEmpty<T>(Func<IAvdeccStreamInfoDataStore, IDictionary<ushort, T>> get)
    {
        IDictionary<ushort, T> result = new Dictionary<ushort, T>();
        foreach (var dataStore in _dataStores)
        {
            result = get(dataStore);
            if (result.Count > 0)
                break;
        }

        return result;
    }

    /// <summary>
    /// True when the event comes from the primary, or the primary holds nothing for that stream.
    /// </summary>
    private bool PassOn<T>(object? sender, IDictionary<ushort, T> primaryData, ushort streamIndex)
    {
        return sender == _dataStores[0] || !primaryData.ContainsKey(streamIndex);
    }

    private void OnInputStreamNameChanged(object? sender, StreamNameChangedEvent e)
    {
        if (PassOn(sender, _dataStores[0].GetInputStreamNames(e.EntityId), e.StreamIndex))
            InputStreamNameChanged?.Invoke(this, e);
    }

    private void OnOutputStreamNameChanged(object? sender, StreamNameChangedEvent e)
    {
        if (PassOn(sender, _dataStores[0].GetOutputStreamNames(e.EntityId), e.StreamIndex))
            OutputStreamNameChanged?.Invoke(this, e);
    }

    private void OnInputStreamFormatChanged(object? sender, StreamCurrentFormatChangedEvent e)
    {
        if (PassOn(sender, _dataStores[0].GetInputStreamFormats(e.EntityId), e.StreamIndex))
            InputStreamFormatChanged?.Invoke(this, e);
    }

    private void OnOutputStreamFormatChanged(object? sender, StreamCurrentFormatChangedEvent e)
    {
        if (PassOn(sender, _dataStores[0].GetOutputStreamFormats(e.EntityId), e.StreamIndex))
            OutputStreamFormatChanged?.Invoke(this, e);
    }

    private void OnInputStreamDynamicInfoChanged(object? sender, StreamInputDynamicInfoChangedEvent e)
    {
        if (PassOn(sender, _dataStores[0].GetInputStreamDynamicInfo(e.EntityId), e.StreamIndex))
            InputStreamDynamicInfoChanged?.Invoke(this, e);
    }

    private void OnOutputStreamDynamicInfoChanged(object? sender, StreamOutputDynamicInfoChangedEvent e)
    {
        if (PassOn(sender, _dataStores[0].GetOutputStreamDynamicInfo(e.EntityId), e.StreamIndex))
            OutputStreamDynamicInfoChanged?.Invoke(this, e);
    }

    private void OnInputStreamMSRPErrorChanged(object? sender, StreamMsrpLatencyErrorChangedEvent e)
    {
        if (PassOn(sender, _dataStores[0].GetInputStreamMSRPErrors(e.EntityId), e.StreamIndex))
            InputStreamMSRPErrorChanged?.Invoke(this, e);
    }

    /// <summary>
    /// An entity is announced once: not when the other store already knows it.
    /// </summary>
    private void OnEntityOnline(object? sender, ulong entityId)
    {
        if (!OtherStoreKnows(sender, entityId))
            EntityOnline?.Invoke(this, entityId);
    }

    /// <summary>
    /// An entity is reported offline only when the other store does not know it either.
    /// </summary>
    private void OnEntityOffline(object? sender, ulong entityId)
    {
        if (!OtherStoreKnows(sender, entityId))
            EntityOffline?.Invoke(this, entityId);
    }

    private bool OtherStoreKnows(object? sender, ulong entityId)
    {
        return _dataStores.Any(s => s != sender && s.GetEntityIds().Contains(entityId));
    }

    private void Subscribe(IAvdeccStreamInfoDataStore dataStore)
    {
        dataStore.InputStreamNameChanged += OnInputStreamNameChanged;
        dataStore.OutputStreamNameChanged += OnOutputStreamNameChanged;
        dataStore.InputStreamFormatChanged += OnInputStreamFormatChanged;
        dataStore.OutputStreamFormatChanged += OnOutputStreamFormatChanged;
        dataStore.InputStreamDynamicInfoChanged += OnInputStreamDynamicInfoChanged;
        dataStore.OutputStreamDynamicInfoChanged += OnOutputStreamDynamicInfoChanged;
        dataStore.InputStreamMSRPErrorChanged += OnInputStreamMSRPErrorChanged;
        dataStore.EntityOnline += OnEntityOnline;
        dataStore.EntityOffline += OnEntityOffline;
    }

    private void Unsubscribe(IAvdeccStreamInfoDataStore dataStore)
    {
        dataStore.InputStreamNameChanged -= OnInputStreamNameChanged;
        dataStore.OutputStreamNameChanged -= OnOutputStreamNameChanged;
        dataStore.InputStreamFormatChanged -= OnInputStreamFormatChanged;
        dataStore.OutputStreamFormatChanged -= OnOutputStreamFormatChanged;
        dataStore.InputStreamDynamicInfoChanged -= OnInputStreamDynamicInfoChanged;
        dataStore.OutputStreamDynamicInfoChanged -= OnOutputStreamDynamicInfoChanged;
        dataStore.InputStreamMSRPErrorChanged -= OnInputStreamMSRPErrorChanged;
        dataStore.EntityOnline -= OnEntityOnline;
        dataStore.EntityOffline -= OnEntityOffline;
    }
}
