/*
 * Wraps a native optional StreamInfoFlagsEx through avdeccEntityModelPINVOKE, pairing a HandleRef
 * with an ownership flag. The public constructors allocate natively and take ownership, while the
 * internal constructor adopts an existing pointer with whatever ownership the caller states. Reads
 * go through has_value and value. Cleanup runs through Dispose(bool), reached either from Dispose
 * or from the finalizer.
 */
using System;
using System.Runtime.InteropServices;

internal class OptStreamInfoFlagsEx : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptStreamInfoFlagsEx(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptStreamInfoFlagsEx obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptStreamInfoFlagsEx obj) {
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

  ~OptStreamInfoFlagsEx() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Once Dispose(true) has freed the native object the finalizer has nothing left to do, so it
    // is suppressed.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_OptStreamInfoFlagsEx(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptStreamInfoFlagsEx() : this(avdeccEntityModelPINVOKE.new_OptStreamInfoFlagsEx__SWIG_0(), true) {
  }

  public OptStreamInfoFlagsEx(StreamInfoFlagsEx value) : this(avdeccEntityModelPINVOKE.new_OptStreamInfoFlagsEx__SWIG_1(StreamInfoFlagsEx.getCPtr(value)), true) {
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptStreamInfoFlagsEx(OptStreamInfoFlagsEx other) : this(avdeccEntityModelPINVOKE.new_OptStreamInfoFlagsEx__SWIG_2(OptStreamInfoFlagsEx.getCPtr(other)), true) {
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return avdeccEntityModelPINVOKE.OptStreamInfoFlagsEx_has_value(swigCPtr);
  }

  /// <summary>
  /// The StreamInfoFlagsEx is created with false as its ownership argument, so it is a borrowed
  /// view of the pointer the native getter returned, not an owned copy.
  /// </summary>
  public StreamInfoFlagsEx value() {
    return new StreamInfoFlagsEx(avdeccEntityModelPINVOKE.OptStreamInfoFlagsEx_value(swigCPtr), false);
  }

}
