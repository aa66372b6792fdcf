// Stands in for the native AVDECC controller library: std::chrono durations.
using System;
using System.Runtime.InteropServices;

namespace std.chrono {

/// <summary>
/// A duration in milliseconds.
/// </summary>
public class milliseconds : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal milliseconds(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(milliseconds obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~milliseconds() {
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

  private la.native.Duration Native => la.native.NativeHandles.Get<la.native.Duration>(swigCPtr);

  public milliseconds(long count) : this(la.native.NativeHandles.Own(new la.native.Duration { Count = count }), true) {
  }

  public long count() {
    return Native.Count;
  }
}

}
