/*
 * Binds a native object holding optional StreamInputCounters to managed code through
 * avdeccPINVOKE. A new instance owns the native object it creates. getCPtr lends the handle to
 * other bindings without changing ownership, while swigRelease gives ownership away and leaves
 * this wrapper empty. has_value and value read from the handle, and Dispose deletes the object
 * only when it is owned.
 */
using System;
using System.Runtime.InteropServices;

internal class OptStreamInputCounters : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptStreamInputCounters(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero HandleRef, so callers can pass null through to native code
  /// without checking first.
  /// </summary>
  internal static HandleRef getCPtr(OptStreamInputCounters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptStreamInputCounters obj) {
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

  ~OptStreamInputCounters() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // A non-owning wrapper reaches this point owning nothing and only has its handle cleared.
        // That is either one made by the internal constructor with cMemoryOwn false or one emptied
        // by swigRelease.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_OptStreamInputCounters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptStreamInputCounters() : this(avdeccPINVOKE.new_OptStreamInputCounters__SWIG_0(), true) {
  }

  public OptStreamInputCounters(StreamInputCounters value) : this(avdeccPINVOKE.new_OptStreamInputCounters__SWIG_1(StreamInputCounters.getCPtr(value)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptStreamInputCounters(OptStreamInputCounters other) : this(avdeccPINVOKE.new_OptStreamInputCounters__SWIG_2(OptStreamInputCounters.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return avdeccPINVOKE.OptStreamInputCounters_has_value(swigCPtr);
  }

  public StreamInputCounters value() {
    return new StreamInputCounters(avdeccPINVOKE.OptStreamInputCounters_value(swigCPtr), false);
  }

}
