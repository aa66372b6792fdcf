using Communication.Dto.Counters;

namespace Communication.Interfaces.Counters;

/// <summary>
/// Counter values of one input stream.
/// </summary>
public class InputStreamCountersReceivedEventArgs(ulong entityId, ushort streamIndex, Dictionary<InputStreamCountersType, uint> counters) : EventArgs
{
    /// <summary>The entity of the stream.</summary>
    public ulong EntityId { get; } = entityId;

    /// <summary>Index of the stream.</summary>
    public ushort StreamIndex { get; } = streamIndex;

    /// <summary>Value of each counter reported.</summary>
    public Dictionary<InputStreamCountersType, uint> Counters { get; } = counters;
}
