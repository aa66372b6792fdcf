using Communication.Dto.Counters;

namespace Communication.Interfaces.Counters;

/// <summary>
/// Counter values of one entity.
/// </summary>
public class EntityCountersReceivedEventArgs(ulong entityId, Dictionary<EntityCountersType, ulong> counters) : EventArgs
{
    /// <summary>The entity.</summary>
    public ulong EntityId { get; } = entityId;

    /// <summary>Value of each counter reported.</summary>
    public Dictionary<EntityCountersType, ulong> Counters { get; } = counters;
}
