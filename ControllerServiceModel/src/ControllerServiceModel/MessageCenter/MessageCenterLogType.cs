namespace ControllerServiceModel.MessageCenter;

/// <summary>
/// Kinds of message center notification (values as in the gRPC notification type).
/// </summary>
public enum MessageCenterLogType
{
    /// <summary>An entity came online.</summary>
    EntityDiscovered = 0,
    /// <summary>An entity went offline.</summary>
    EntityOffline = 1,
    /// <summary>An input stream reports an MSRP error.</summary>
    StreamInputMSRPErrorSet = 6,
    /// <summary>The MSRP error of an input stream is gone.</summary>
    StreamInputMSRPErrorCleared = 7,
    /// <summary>A listener stream receives frames but does not lock.</summary>
    StreamInputNotLockedSet = 8,
    /// <summary>The listener stream is no longer flagged as not locking.</summary>
    StreamInputNotLockedCleared = 9,
    /// <summary>The talker of a listener connection went offline.</summary>
    ListenerConnectionTalkerOfflineSet = 10,
    /// <summary>The talker of a listener connection is back.</summary>
    ListenerConnectionTalkerOfflineCleared = 11,
    /// <summary>Version of the capture library.</summary>
    CaptureLibraryVersion = 12,
    /// <summary>A network interface appeared.</summary>
    NetworkInterfaceDiscovered = 13,
    /// <summary>A debug log line.</summary>
    DebugSystemLog = 14,
}
