/*
 * Wraps a native object that may hold a MacAddress, created and deleted through avdeccPINVOKE.
 * has_value answers whether an address is present, and value returns a MacAddress wrapper that
 * does not own the native memory it points to.
 */
using System;
using System.Runtime.InteropServices;

internal class OptMacAddress : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptMacAddress(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptMacAddress obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets native code take over the object. The flag is cleared first, so the Dispose call sets the
  /// handle to zero without deleting, and the original pointer is returned.
  /// </summary>
  internal static HandleRef swigRelease(OptMacAddress obj) {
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

  ~OptMacAddress() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Checking for zero first makes a second Dispose, or a Dispose after swigRelease, do
      // nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_OptMacAddress(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The pointer from the native default constructor is adopted with ownership, so this wrapper
  /// must be disposed or finalized to free it.
  /// </summary>
  public OptMacAddress() : this(avdeccPINVOKE.new_OptMacAddress__SWIG_0(), true) {
  }

  public OptMacAddress(MacAddress value) : this(avdeccPINVOKE.new_OptMacAddress__SWIG_1(MacAddress.getCPtr(value)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptMacAddress(OptMacAddress other) : this(avdeccPINVOKE.new_OptMacAddress__SWIG_2(OptMacAddress.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    bool ret = avdeccPINVOKE.OptMacAddress_has_value(swigCPtr);
    return ret;
  }

  public MacAddress value() {
    MacAddress ret = new MacAddress(avdeccPINVOKE.OptMacAddress_value(swigCPtr), false);
    return ret;
  }

}
