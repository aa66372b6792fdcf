/*
 * Holds a native object, managed through avdeccControllerPINVOKE, that may contain MilanInfo.
 * Constructors allocate and own it, and has_value and value read it, with value returning a
 * non-owning MilanInfo wrapper.
 */
using System;
using System.Runtime.InteropServices;

internal class OptMilanInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cPtr is adopted as it is. With cMemoryOwn true this wrapper becomes responsible for deleting
  /// it; with false it only refers to it.
  /// </summary>
  internal OptMilanInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptMilanInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptMilanInfo obj) {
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

  ~OptMilanInfo() {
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
          // The flag is cleared before the native delete, so a repeated call on the same thread
          // cannot delete the same object again.
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_OptMilanInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptMilanInfo() : this(avdeccControllerPINVOKE.new_OptMilanInfo__SWIG_0(), true) {
  }

  public OptMilanInfo(la.avdecc.entity.model.MilanInfo value) : this(avdeccControllerPINVOKE.new_OptMilanInfo__SWIG_1(la.avdecc.entity.model.MilanInfo.getCPtr(value)), true) {
    // Native code may report a failure without throwing. This check turns it into a managed
    // exception after the chained constructor has already stored the pointer.
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptMilanInfo(OptMilanInfo other) : this(avdeccControllerPINVOKE.new_OptMilanInfo__SWIG_2(OptMilanInfo.getCPtr(other)), true) {
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    bool ret = avdeccControllerPINVOKE.OptMilanInfo_has_value(swigCPtr);
    return ret;
  }

  public la.avdecc.entity.model.MilanInfo value() {
    la.avdecc.entity.model.MilanInfo ret = new la.avdecc.entity.model.MilanInfo(avdeccControllerPINVOKE.OptMilanInfo_value(swigCPtr), false);
    return ret;
  }

}
