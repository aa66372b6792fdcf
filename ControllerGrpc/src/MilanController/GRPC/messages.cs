/*
 * Protobuf-generated enums for message-center notifications, giving the kind of notification and
 * its log level. Each member's OriginalName attribute holds its name in the .proto file, used by
 * Google.Protobuf for reflection and JSON, while the numeric value is what goes on the wire.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MilanController.GRPC {

  #region Enums
  /// <summary>
  /// Numbering skips 3 and 5; such values received on the wire are kept as undefined enum numbers
  /// rather than rejected.
  /// </summary>
  public enum MessageCenterNotificationType {
    [pbr::OriginalName("EntityDiscovered")] EntityDiscovered = 0,
    [pbr::OriginalName("EntityOffline")] EntityOffline = 1,
    [pbr::OriginalName("RedundancySameGptpGrandleader")] RedundancySameGptpGrandleader = 2,
    [pbr::OriginalName("RedundancySameGptpGrandleaderCleared")] RedundancySameGptpGrandleaderCleared = 4,
    /// <summary>
    /// The C# name's casing differs from OriginalName, so name-based lookups through protobuf must
    /// use the OriginalName spelling.
    /// </summary>
    [pbr::OriginalName("StreamInputMSRPErrorSet")] StreamInputMsrperrorSet = 6,
    [pbr::OriginalName("StreamInputMSRPErrorCleared")] StreamInputMsrperrorCleared = 7,
    [pbr::OriginalName("StreamInputNotLockedSet")] StreamInputNotLockedSet = 8,
    [pbr::OriginalName("StreamInputNotLockedCleared")] StreamInputNotLockedCleared = 9,
    [pbr::OriginalName("ListenerConnectionTalkerOfflineSet")] ListenerConnectionTalkerOfflineSet = 10,
    [pbr::OriginalName("ListenerConnectionTalkerOfflineCleared")] ListenerConnectionTalkerOfflineCleared = 11,
    [pbr::OriginalName("CaptureLibraryVersion")] CaptureLibraryVersion = 12,
    [pbr::OriginalName("NetworkInterfaceDiscovered")] NetworkInterfaceDiscovered = 13,
    [pbr::OriginalName("DebugSystemLog")] DebugSystemLog = 14,
  }

  public enum MessageCenterNotificationLogLevel {
    [pbr::OriginalName("Error")] Error = 0,
    [pbr::OriginalName("Warning")] Warning = 1,
    [pbr::OriginalName("Info")] Info = 2,
    [pbr::OriginalName("Debug")] Debug = 3,
    [pbr::OriginalName("Trace")] Trace = 4,
  }

  #endregion

}

#endregion Designer generated code
