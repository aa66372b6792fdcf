/*
 * Holds a native handle to an object that may carry ClockDomainCounters, allocated and freed
 * through avdeccPINVOKE. Construction creates and owns the native object, has_value and value
 * query it, and Dispose or the finalizer deletes it once.
 */
using System;
using System.Runtime.InteropServices;

internal class OptClockDomainCounters : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptClockDomainCounters(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptClockDomainCounters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// On an owned wrapper this returns the pointer, sets swigCMemOwn to false and disposes, so later
  /// getCPtr calls on that wrapper give a zero handle. On a non-owning wrapper it throws
  /// ApplicationException and changes nothing.
  /// </summary>
  internal static HandleRef swigRelease(OptClockDomainCounters obj) {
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

  ~OptClockDomainCounters() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or released, so nothing is deleted
      // twice.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_OptClockDomainCounters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptClockDomainCounters() : this(avdeccPINVOKE.new_OptClockDomainCounters__SWIG_0(), true) {
  }

  public OptClockDomainCounters(ClockDomainCounters value) : this(avdeccPINVOKE.new_OptClockDomainCounters__SWIG_1(ClockDomainCounters.getCPtr(value)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptClockDomainCounters(OptClockDomainCounters other) : this(avdeccPINVOKE.new_OptClockDomainCounters__SWIG_2(OptClockDomainCounters.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    bool ret = avdeccPINVOKE.OptClockDomainCounters_has_value(swigCPtr);
    return ret;
  }

  public ClockDomainCounters value() {
    // Because it is marked non-owning, the result never deletes the counters it exposes.
    ClockDomainCounters ret = new ClockDomainCounters(avdeccPINVOKE.OptClockDomainCounters_value(swigCPtr), false);
    return ret;
  }

}
