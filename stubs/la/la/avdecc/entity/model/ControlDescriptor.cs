// Stands in for the native AVDECC controller library: an object callers only pass on.
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model {

/// <summary>
/// A Control descriptor.
/// </summary>
public class ControlDescriptor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ControlDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ControlDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ControlDescriptor() {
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

  /// <summary>
  /// A new, owned ControlDescriptor.
  /// </summary>
  public ControlDescriptor() : this(la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.ControlDescriptor" }), true) {
  }
}

}
