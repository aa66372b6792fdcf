/*
 * Gives managed code a handle to a native object that says, via has_value, whether an
 * AvbInterfaceInfo is present and returns it via value. Every native call passes swigCPtr, and its
 * HandleRef keeps this wrapper reachable for the length of the call, so the finalizer cannot run
 * partway through.
 */
using System;
using System.Runtime.InteropServices;

internal class OptAvbInterfaceInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptAvbInterfaceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptAvbInterfaceInfo obj) {
    // A null wrapper maps to a zero handle, which lets callers pass no object to native functions
    // without checking for null first.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptAvbInterfaceInfo obj) {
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

  ~OptAvbInterfaceInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes an explicit Dispose against the finalizer. After the first run the handle
  /// is zero, so any later call does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_OptAvbInterfaceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptAvbInterfaceInfo() : this(avdeccPINVOKE.new_OptAvbInterfaceInfo__SWIG_0(), true) {
  }

  public OptAvbInterfaceInfo(la.avdecc.entity.model.AvbInterfaceInfo value) : this(avdeccPINVOKE.new_OptAvbInterfaceInfo__SWIG_1(la.avdecc.entity.model.AvbInterfaceInfo.getCPtr(value)), true) {
    // The native constructor can record an error instead of throwing it across the boundary; this
    // line rethrows that error here as a managed exception.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptAvbInterfaceInfo(OptAvbInterfaceInfo other) : this(avdeccPINVOKE.new_OptAvbInterfaceInfo__SWIG_2(OptAvbInterfaceInfo.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    bool ret = avdeccPINVOKE.OptAvbInterfaceInfo_has_value(swigCPtr);
    return ret;
  }

  public la.avdecc.entity.model.AvbInterfaceInfo value() {
    la.avdecc.entity.model.AvbInterfaceInfo ret = new la.avdecc.entity.model.AvbInterfaceInfo(avdeccPINVOKE.OptAvbInterfaceInfo_value(swigCPtr), false);
    return ret;
  }

}
