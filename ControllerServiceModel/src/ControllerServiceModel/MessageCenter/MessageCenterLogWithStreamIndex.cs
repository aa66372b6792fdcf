namespace ControllerServiceModel.MessageCenter;

/// <summary>
/// A notification about an input stream. Redundant partner streams share one stream key.
/// </summary>
public abstract class MessageCenterLogWithStreamIndex(MessageCenterLogType type, MessageCenterLogLevel logLevel, ulong entityId,
    ushort streamIndex, string streamKey) : MessageCenterLog(type, logLevel)
{
    /// <summary>Entity id.</summary>
    public ulong EntityId { get; } = entityId;
    /// <summary>Input stream index.</summary>
    public ushort StreamIndex { get; } = streamIndex;
    /// <summary>Key shared by the stream and its redundant partners.</summary>
    public string StreamKey { get; } = streamKey;
}
