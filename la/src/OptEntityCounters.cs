/*
 * Provides a managed handle to a native object that may contain EntityCounters. Each public
 * constructor allocates through avdeccPINVOKE and owns the result. has_value and value forward to
 * native code, and Dispose releases the object at most once.
 */
using System;
using System.Runtime.InteropServices;

internal class OptEntityCounters : IDisposable {
  /// <summary>
  /// The native pointer is held as a HandleRef so that this wrapper stays reachable while a native
  /// call is using it. It is reset to a zero handle once the object is disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptEntityCounters(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptEntityCounters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptEntityCounters obj) {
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

  ~OptEntityCounters() {
    Dispose(false);
  }

  /// <summary>
  /// Public entry point for deterministic cleanup; once it returns, the finalizer will no longer
  /// run for this object.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_OptEntityCounters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptEntityCounters() : this(avdeccPINVOKE.new_OptEntityCounters__SWIG_0(), true) {
  }

  public OptEntityCounters(EntityCounters value) : this(avdeccPINVOKE.new_OptEntityCounters__SWIG_1(EntityCounters.getCPtr(value)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// other's native pointer, or zero when other is null, goes to the native constructor; any error
  /// that constructor records is rethrown here.
  /// </summary>
  public OptEntityCounters(OptEntityCounters other) : this(avdeccPINVOKE.new_OptEntityCounters__SWIG_2(OptEntityCounters.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    bool ret = avdeccPINVOKE.OptEntityCounters_has_value(swigCPtr);
    return ret;
  }

  public EntityCounters value() {
    EntityCounters ret = new EntityCounters(avdeccPINVOKE.OptEntityCounters_value(swigCPtr), false);
    return ret;
  }

}
