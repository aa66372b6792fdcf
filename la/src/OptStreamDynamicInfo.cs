/*
 * Manages a native object holding an optional StreamDynamicInfo, addressed through avdeccPINVOKE.
 * A constructor builds the native object from nothing, from a StreamDynamicInfo wrapper's handle,
 * or from another OptStreamDynamicInfo, and then owns it. value returns a StreamDynamicInfo
 * wrapper over the native pointer it gets back. Dispose or the finalizer deletes the owned object.
 */
using System;
using System.Runtime.InteropServices;

internal class OptStreamDynamicInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptStreamDynamicInfo(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptStreamDynamicInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptStreamDynamicInfo obj) {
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

  ~OptStreamDynamicInfo() {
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
          avdeccPINVOKE.delete_OptStreamDynamicInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptStreamDynamicInfo() : this(avdeccPINVOKE.new_OptStreamDynamicInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// The argument is passed by its native handle from getCPtr, so a null value reaches native code
  /// as a zero pointer; any exception the native call left pending is rethrown here.
  /// </summary>
  public OptStreamDynamicInfo(la.avdecc.entity.model.StreamDynamicInfo value) : this(avdeccPINVOKE.new_OptStreamDynamicInfo__SWIG_1(la.avdecc.entity.model.StreamDynamicInfo.getCPtr(value)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptStreamDynamicInfo(OptStreamDynamicInfo other) : this(avdeccPINVOKE.new_OptStreamDynamicInfo__SWIG_2(OptStreamDynamicInfo.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return avdeccPINVOKE.OptStreamDynamicInfo_has_value(swigCPtr);
  }

  public la.avdecc.entity.model.StreamDynamicInfo value() {
    // The result is built with an ownership flag of false, so this method gives the caller no duty
    // to free it.
    return new la.avdecc.entity.model.StreamDynamicInfo(avdeccPINVOKE.OptStreamDynamicInfo_value(swigCPtr), false);
  }

}
