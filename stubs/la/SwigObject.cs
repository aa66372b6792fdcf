// Stands in for the native AVDECC controller library: the common shape of the container and bitfield wrappers.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the container and bitfield wrappers: owns or borrows one native object, like every wrapper.
/// </summary>
public abstract class SwigObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SwigObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SwigObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native object behind this wrapper.
  /// </summary>
  internal object NativeObject => la.native.NativeHandles.Get(swigCPtr.Handle)!;

  ~SwigObject() {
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
