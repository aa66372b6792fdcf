/*
 * Wraps a native object holding an optional 64-bit unsigned integer through avdeccPINVOKE, with
 * the ulong passed by value in both directions. Construction yields an owning wrapper, and Dispose
 * or the finalizer deletes the owned native object under a lock. swigRelease lets another native
 * call take ownership, leaving this wrapper with a zero handle.
 */
using System;
using System.Runtime.InteropServices;

internal class OptUInt64 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptUInt64(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptUInt64 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptUInt64 obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~OptUInt64() {
    // The finalizer passes false and runs only if Dispose was never called, since Dispose
    // suppresses finalization.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_OptUInt64(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptUInt64() : this(avdeccPINVOKE.new_OptUInt64__SWIG_0(), true) {
  }

  public OptUInt64(ulong value) : this(avdeccPINVOKE.new_OptUInt64__SWIG_1(value), true) {
  }

  /// <summary>
  /// The copy's pending-exception check uses avdeccPINVOKE, the same module that made the call.
  /// </summary>
  public OptUInt64(OptUInt64 other) : this(avdeccPINVOKE.new_OptUInt64__SWIG_2(OptUInt64.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return avdeccPINVOKE.OptUInt64_has_value(swigCPtr);
  }

  public ulong value() {
    return avdeccPINVOKE.OptUInt64_value(swigCPtr);
  }

}
