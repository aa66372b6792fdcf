namespace Communication.Interfaces.StreamName;

/// <summary>
/// The name of one stream.
/// </summary>
public class StreamNameReceivedEventArgs(ulong entityId, ushort streamIndex, string name) : EventArgs
{
    /// <summary>The entity of the stream.</summary>
    public ulong EntityId { get; } = entityId;

    /// <summary>Index of the stream.</summary>
    public ushort StreamIndex { get; } = streamIndex;

    /// <summary>The stream's name.</summary>
    public string Name { get; } = name;
}
