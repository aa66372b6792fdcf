namespace ControllerServiceModel.Datastore;

/// <summary>
/// Error counters of the entities and their input streams.
/// </summary>
public interface IAvdeccCountersDataStore
{
    /// <summary>Raised when counters of an input stream change.</summary>
    event EventHandler<InputStreamCountersChangedEventArgs>? InputStreamCountersChanged;

    /// <summary>Raised when counters of an entity change.</summary>
    event EventHandler<EntityCountersChangedEventArgs>? EntityCountersChanged;

    /// <summary>Input stream counters of an entity by stream index.</summary>
    Dictionary<ushort, Dictionary<StreamInputCountersType, uint>> GetInputStreamCountersForEntity(ulong entityId);

    /// <summary>Counters of an entity.</summary>
    Dictionary<EntityCountersType, ulong> GetEntityCounters(ulong entityId);

    /// <summary>Ids of the entities with counters.</summary>
    IEnumerable<ulong> GetEntityIds();
}
