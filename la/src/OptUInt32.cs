/*
 * Uses the same ownership scheme as OptUInt16 for a native object holding an optional 32-bit
 * unsigned integer, reached through avdeccPINVOKE. The public constructors create and own the
 * object, and the internal constructor adopts a given pointer. getCPtr lends the handle,
 * swigRelease transfers it, and Dispose frees owned memory once.
 */
using System;
using System.Runtime.InteropServices;

internal class OptUInt32 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptUInt32(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptUInt32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptUInt32 obj) {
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

  ~OptUInt32() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Two Dispose calls on an owning wrapper: the first sees a non-zero handle and an owned
      // flag, so it deletes and zeroes; the second sees a zero handle and returns.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_OptUInt32(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptUInt32() : this(avdeccPINVOKE.new_OptUInt32__SWIG_0(), true) {
  }

  public OptUInt32(uint value) : this(avdeccPINVOKE.new_OptUInt32__SWIG_1(value), true) {
  }

  /// <summary>
  /// A null other is passed to native code as a zero handle.
  /// </summary>
  public OptUInt32(OptUInt32 other) : this(avdeccPINVOKE.new_OptUInt32__SWIG_2(OptUInt32.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return avdeccPINVOKE.OptUInt32_has_value(swigCPtr);
  }

  public uint value() {
    return avdeccPINVOKE.OptUInt32_value(swigCPtr);
  }

}
