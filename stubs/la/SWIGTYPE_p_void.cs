// Stands in for the native AVDECC controller library: an object callers only pass on.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque native pointer.
/// </summary>
public class SWIGTYPE_p_void : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SWIGTYPE_p_void(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SWIGTYPE_p_void() {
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
