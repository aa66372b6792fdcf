// Stands in for the native AVDECC controller library: the pending native error of avdeccPINVOKE calls.

/// <summary>
/// Entry points of the native library. Native errors become the pending exception the wrappers rethrow.
/// </summary>
internal static partial class avdeccPINVOKE {
  /// <summary>
  /// Error of the last native call on this thread, waiting to be rethrown by the wrapper.
  /// </summary>
  public class SWIGPendingException : SwigPendingError {}
}
