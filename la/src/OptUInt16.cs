/*
 * Gives managed code an owning wrapper around a native object holding an optional 16-bit unsigned
 * integer, accessed through avdeccPINVOKE. The ushort passes by value into and out of native code,
 * so no extra wrappers are involved. The native object lives until Dispose or the finalizer
 * deletes it.
 */
using System;
using System.Runtime.InteropServices;

internal class OptUInt16 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptUInt16(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptUInt16 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptUInt16 obj) {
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

  ~OptUInt16() {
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
          avdeccPINVOKE.delete_OptUInt16(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptUInt16() : this(avdeccPINVOKE.new_OptUInt16__SWIG_0(), true) {
  }

  /// <summary>
  /// Unlike the copy constructor, this one does not check for a pending native exception after the
  /// call.
  /// </summary>
  public OptUInt16(ushort value) : this(avdeccPINVOKE.new_OptUInt16__SWIG_1(value), true) {
  }

  public OptUInt16(OptUInt16 other) : this(avdeccPINVOKE.new_OptUInt16__SWIG_2(OptUInt16.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return avdeccPINVOKE.OptUInt16_has_value(swigCPtr);
  }

  public ushort value() {
    // The ushort comes straight from the native call; this method does not consult has_value
    // itself.
    return avdeccPINVOKE.OptUInt16_value(swigCPtr);
  }

}
