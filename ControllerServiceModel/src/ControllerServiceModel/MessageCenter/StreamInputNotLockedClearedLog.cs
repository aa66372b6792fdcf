namespace ControllerServiceModel.MessageCenter;

/// <summary>
/// A listener stream is no longer flagged as not locking.
/// </summary>
public class StreamInputNotLockedClearedLog(ulong entityId, ushort streamIndex, string streamKey)
    : MessageCenterLogWithStreamIndex(MessageCenterLogType.StreamInputNotLockedCleared, MessageCenterLogLevel.Info, entityId, streamIndex, streamKey);
