/*
 * Wraps a handle to a native object that reports, through has_value, whether it holds
 * AvbInterfaceCounters and returns them through value. The public constructors allocate the native
 * object and take ownership of it. Ownership ends through Dispose, the finalizer or swigRelease,
 * and the native delete runs at most once because the handle is set to zero afterwards.
 */
using System;
using System.Runtime.InteropServices;

internal class OptAvbInterfaceCounters : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposing this wrapper deletes the native object; when false, the native memory
  /// belongs elsewhere and is left alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal OptAvbInterfaceCounters(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptAvbInterfaceCounters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptAvbInterfaceCounters obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Ownership is cleared before Dispose runs, so Dispose only sets the handle to zero without
      // deleting, and the caller receives a pointer that is still live.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~OptAvbInterfaceCounters() {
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
          avdeccPINVOKE.delete_OptAvbInterfaceCounters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptAvbInterfaceCounters() : this(avdeccPINVOKE.new_OptAvbInterfaceCounters__SWIG_0(), true) {
  }

  public OptAvbInterfaceCounters(AvbInterfaceCounters value) : this(avdeccPINVOKE.new_OptAvbInterfaceCounters__SWIG_1(AvbInterfaceCounters.getCPtr(value)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptAvbInterfaceCounters(OptAvbInterfaceCounters other) : this(avdeccPINVOKE.new_OptAvbInterfaceCounters__SWIG_2(OptAvbInterfaceCounters.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    bool ret = avdeccPINVOKE.OptAvbInterfaceCounters_has_value(swigCPtr);
    return ret;
  }

  public AvbInterfaceCounters value() {
    // Passing false makes the returned wrapper non-owning, so disposing it frees no native memory.
    AvbInterfaceCounters ret = new AvbInterfaceCounters(avdeccPINVOKE.OptAvbInterfaceCounters_value(swigCPtr), false);
    return ret;
  }

}
