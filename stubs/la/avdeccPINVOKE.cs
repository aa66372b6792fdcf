// Stands in for the native AVDECC controller library: the pending native error of avdeccPINVOKE calls.
using System;
using System.Runtime.InteropServices;
using la.native;

/// <summary>
/// Entry points of the native library. Native errors become the pending exception the wrappers rethrow.
/// </summary>
internal static partial class avdeccPINVOKE {
  /// <summary>
  /// Error of the last native call on this thread, waiting to be rethrown by the wrapper.
  /// </summary>
  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception? _pending;

    public static bool Pending => _pending != null;

    public static void Set(Exception e) {
      _pending = e;
    }

    public static Exception Retrieve() {
      var e = _pending!;
      _pending = null;
      return e;
    }
  }

  /// <summary>
  /// Runs a native call; an exception becomes the pending error and the call returns <paramref name="failed"/>.
  /// </summary>
  private static T Call<T>(Func<T> call, T failed) {
    try {
      return call();
    } catch (Exception e) {
      SWIGPendingException.Set(e);
      return failed;
    }
  }

  private static void Call(Action call) {
    try {
      call();
    } catch (Exception e) {
      SWIGPendingException.Set(e);
    }
  }
}
