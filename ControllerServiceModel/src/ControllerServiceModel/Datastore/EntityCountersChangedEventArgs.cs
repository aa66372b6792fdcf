namespace ControllerServiceModel.Datastore;

/// <summary>
/// All counters of an entity.
/// </summary>
public class EntityCountersChangedEventArgs(ulong entityId, Dictionary<EntityCountersType, ulong> counters) : EventArgs
{
    /// <summary>Entity id.</summary>
    public ulong EntityId { get; } = entityId;

    /// <summary>Current counter values.</summary>
    public Dictionary<EntityCountersType, ulong> Counters { get; } = counters;
}
