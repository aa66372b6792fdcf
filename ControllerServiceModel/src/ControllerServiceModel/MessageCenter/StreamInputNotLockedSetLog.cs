namespace ControllerServiceModel.MessageCenter;

/// <summary>
/// A listener stream receives frames but does not lock.
/// </summary>
public class StreamInputNotLockedSetLog(ulong entityId, ushort streamIndex, string streamKey)
    : MessageCenterLogWithStreamIndex(MessageCenterLogType.StreamInputNotLockedSet, MessageCenterLogLevel.Warning, entityId, streamIndex, streamKey);
