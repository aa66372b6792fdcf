/*
 * Wraps a native object, reached through avdeccPINVOKE, that holds an optional MsrpFailureCode,
 * and exposes has_value and value to managed code. Each instance pairs a HandleRef to the native
 * object with a flag saying whether this wrapper must delete it. The public constructors set that
 * flag to true. getCPtr and swigRelease pass the handle to other bindings, and Dispose or the
 * finalizer frees the native object.
 */
using System;
using System.Runtime.InteropServices;

internal class OptMsrpFailureCode : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper is not collected while a
  /// P/Invoke call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptMsrpFailureCode(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptMsrpFailureCode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptMsrpFailureCode obj) {
    if (obj != null) {
      // Only an owning wrapper may pass ownership on; a wrapper that does not own its memory
      // throws here instead of giving it away.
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

  ~OptMsrpFailureCode() {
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
          avdeccPINVOKE.delete_OptMsrpFailureCode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptMsrpFailureCode() : this(avdeccPINVOKE.new_OptMsrpFailureCode__SWIG_0(), true) {
  }

  /// <summary>
  /// The enum crosses to native code as a byte, and value() casts the returned byte back to
  /// MsrpFailureCode.
  /// </summary>
  public OptMsrpFailureCode(la.avdecc.entity.model.MsrpFailureCode value) : this(avdeccPINVOKE.new_OptMsrpFailureCode__SWIG_1((byte)value), true) {
  }

  public OptMsrpFailureCode(OptMsrpFailureCode other) : this(avdeccPINVOKE.new_OptMsrpFailureCode__SWIG_2(OptMsrpFailureCode.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return avdeccPINVOKE.OptMsrpFailureCode_has_value(swigCPtr);
  }

  public la.avdecc.entity.model.MsrpFailureCode value() {
    return (la.avdecc.entity.model.MsrpFailureCode)avdeccPINVOKE.OptMsrpFailureCode_value(swigCPtr);
  }

}
