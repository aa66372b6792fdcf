// Stands in for the native AVDECC controller library: the pending native error shared by the four *PINVOKE classes.
using System;

/// <summary>
/// Error of the last native call on this thread, waiting to be rethrown by the wrapper. Each *PINVOKE
/// class names it <c>SWIGPendingException</c>, as the wrappers expect.
/// </summary>
public class SwigPendingError {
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

  /// <summary>
  /// Runs a native call; an exception becomes the pending error and the call returns <paramref name="failed"/>.
  /// </summary>
  internal static T Call<T>(Func<T> call, T failed) {
    try {
      return call();
    } catch (Exception e) {
      Set(e);
      return failed;
    }
  }

  internal static void Call(Action call) {
    try {
      call();
    } catch (Exception e) {
      Set(e);
    }
  }
}
