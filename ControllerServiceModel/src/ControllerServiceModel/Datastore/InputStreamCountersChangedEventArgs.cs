namespace ControllerServiceModel.Datastore;

/// <summary>
/// All counters of an input stream and the kinds that changed.
/// </summary>
public class InputStreamCountersChangedEventArgs(ulong entityId, ushort streamIndex, Dictionary<StreamInputCountersType, uint> counters,
    HashSet<StreamInputCountersType> changedCounters) : EventArgs
{
    /// <summary>Entity id.</summary>
    public ulong EntityId { get; } = entityId;

    /// <summary>Input stream index.</summary>
    public ushort StreamIndex { get; } = streamIndex;

    /// <summary>Current counter values.</summary>
    public Dictionary<StreamInputCountersType, uint> Counters { get; } = counters;

    /// <summary>Kinds whose value changed.</summary>
    public HashSet<StreamInputCountersType> ChangedCounters { get; } = changedCounters;
}
