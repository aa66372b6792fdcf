/*
 * Holds a native optional string object through avdeccPINVOKE and lets managed code test and read
 * it. Constructing with a string, with another wrapper or with no argument creates a native object
 * that this wrapper owns. swigRelease can pass ownership to another native call, after which this
 * instance no longer refers to the object.
 */
using System;
using System.Runtime.InteropServices;

internal class OptStdString : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptStdString(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptStdString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptStdString obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // Because the flag was cleared just before, this Dispose skips delete_OptStdString and only
      // zeroes the handle, so the native object survives for the new owner.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~OptStdString() {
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
          avdeccPINVOKE.delete_OptStdString(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptStdString() : this(avdeccPINVOKE.new_OptStdString__SWIG_0(), true) {
  }

  /// <summary>
  /// The string is marshalled to native code, and any native exception left pending by that call is
  /// thrown before the new wrapper is returned.
  /// </summary>
  public OptStdString(string value) : this(avdeccPINVOKE.new_OptStdString__SWIG_1(value), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptStdString(OptStdString other) : this(avdeccPINVOKE.new_OptStdString__SWIG_2(OptStdString.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return avdeccPINVOKE.OptStdString_has_value(swigCPtr);
  }

  public string value() {
    return avdeccPINVOKE.OptStdString_value(swigCPtr);
  }

}
