/*
 * Names why an operation can be reported as aborted; OriginalName ties each member to its protobuf
 * enum name, and Unknown is the zero default.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace MilanController.GRPC
{
    public enum AbortedReason
    {
        [pbr::OriginalName("UNKNOWN")] Unknown = 0,
        [pbr::OriginalName("LOCKED")] Locked = 1,
        [pbr::OriginalName("NOT_DISCOVERED")] NotDiscovered = 2,
        [pbr::OriginalName("STREAM_IS_RUNNING")] StreamIsRunning = 3,
    }
}
