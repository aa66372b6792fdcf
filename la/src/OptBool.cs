/*
 * Wraps a native object that may hold a bool: has_value tells whether one is present and value
 * reads it. The bool is passed and returned directly, not through another wrapper's handle.
 */
using System;
using System.Runtime.InteropServices;

internal class OptBool : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptBool(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptBool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptBool obj) {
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

  /// <summary>
  /// Runs only if Dispose was never called, and frees the native object if this wrapper still owns
  /// it.
  /// </summary>
  ~OptBool() {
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
          avdeccPINVOKE.delete_OptBool(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptBool() : this(avdeccPINVOKE.new_OptBool__SWIG_0(), true) {
  }

  /// <summary>
  /// The bool is marshalled by value, and no pending native error is checked after this
  /// constructor.
  /// </summary>
  public OptBool(bool value) : this(avdeccPINVOKE.new_OptBool__SWIG_1(value), true) {
  }

  public OptBool(OptBool other) : this(avdeccPINVOKE.new_OptBool__SWIG_2(OptBool.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    bool ret = avdeccPINVOKE.OptBool_has_value(swigCPtr);
    return ret;
  }

  public bool value() {
    bool ret = avdeccPINVOKE.OptBool_value(swigCPtr);
    return ret;
  }

}
