namespace Communication.Interfaces.StreamDynamicInfo;

/// <summary>
/// The presentation time of one output stream.
/// </summary>
public class OutputStreamDynamicInfoUpdateReceivedEventArgs(ulong entityId, ushort streamIndex, uint presentationTime) : EventArgs
{
    /// <summary>The entity of the stream.</summary>
    public ulong EntityId { get; } = entityId;

    /// <summary>Index of the stream.</summary>
    public ushort StreamIndex { get; } = streamIndex;

    /// <summary>Presentation time in nanoseconds.</summary>
    public uint PresentationTime { get; } = presentationTime;
}
