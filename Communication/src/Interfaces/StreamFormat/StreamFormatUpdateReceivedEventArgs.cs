namespace Communication.Interfaces.StreamFormat;

/// <summary>
/// The current format of one stream.
/// </summary>
public class StreamFormatUpdateReceivedEventArgs(ulong entityId, ushort streamIndex, ulong format) : EventArgs
{
    /// <summary>The entity of the stream.</summary>
    public ulong EntityId { get; } = entityId;

    /// <summary>Index of the stream.</summary>
    public ushort StreamIndex { get; } = streamIndex;

    /// <summary>The stream format as its raw 64-bit value.</summary>
    public ulong Format { get; } = format;
}
