// Stands in for the native AVDECC controller library: an object callers only pass on.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Extended stream info flags; callers only pass them on.
/// </summary>
public class StreamInfoFlagsEx : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StreamInfoFlagsEx(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamInfoFlagsEx obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StreamInfoFlagsEx() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          la.native.NativeHandles.Free(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
}
