/*
 * Keeps a native object holding optional StreamOutputCounters reachable from managed code through
 * avdeccPINVOKE, in the same shape as OptStreamInputCounters. The ownership flag set at
 * construction decides whether Dispose calls delete_OptStreamOutputCounters, and after any Dispose
 * the handle is zero. value hands out a StreamOutputCounters wrapper built without ownership.
 */
using System;
using System.Runtime.InteropServices;

internal class OptStreamOutputCounters : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptStreamOutputCounters(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptStreamOutputCounters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Worked case: an owning wrapper with handle P enters here and its flag goes false. Dispose then
  /// finds P non-zero but unowned and sets the handle to zero, and P is returned to the caller, who
  /// now holds the native object.
  /// </summary>
  internal static HandleRef swigRelease(OptStreamOutputCounters obj) {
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

  ~OptStreamOutputCounters() {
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
          avdeccPINVOKE.delete_OptStreamOutputCounters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptStreamOutputCounters() : this(avdeccPINVOKE.new_OptStreamOutputCounters__SWIG_0(), true) {
  }

  /// <summary>
  /// The counters argument is passed by its handle, and any native exception left pending by the
  /// copy is thrown here.
  /// </summary>
  public OptStreamOutputCounters(StreamOutputCounters value) : this(avdeccPINVOKE.new_OptStreamOutputCounters__SWIG_1(StreamOutputCounters.getCPtr(value)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptStreamOutputCounters(OptStreamOutputCounters other) : this(avdeccPINVOKE.new_OptStreamOutputCounters__SWIG_2(OptStreamOutputCounters.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return avdeccPINVOKE.OptStreamOutputCounters_has_value(swigCPtr);
  }

  public StreamOutputCounters value() {
    return new StreamOutputCounters(avdeccPINVOKE.OptStreamOutputCounters_value(swigCPtr), false);
  }

}
