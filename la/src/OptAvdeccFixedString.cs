/*
 * Holds a native object, created through the atdeccAutomation native entry points, that reports
 * whether an AvdeccFixedString is present and returns it. Ownership of the native memory is
 * tracked by swigCMemOwn. Constructors set it, swigRelease hands it away, and Dispose frees the
 * object only while it is still set.
 */
using System;
using System.Runtime.InteropServices;

internal class OptAvdeccFixedString : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptAvdeccFixedString(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptAvdeccFixedString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership to the caller. It throws if this wrapper does not own the memory;
  /// otherwise it returns the pointer and leaves this wrapper disposed with a zero handle. A null
  /// argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(OptAvdeccFixedString obj) {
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

  ~OptAvdeccFixedString() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native memory has already been released, so the finalizer would have nothing left to do.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          atdeccAutomationPINVOKE.delete_OptAvdeccFixedString(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptAvdeccFixedString() : this(atdeccAutomationPINVOKE.new_OptAvdeccFixedString__SWIG_0(), true) {
  }

  public OptAvdeccFixedString(la.avdecc.entity.model.AvdeccFixedString value) : this(atdeccAutomationPINVOKE.new_OptAvdeccFixedString__SWIG_1(la.avdecc.entity.model.AvdeccFixedString.getCPtr(value)), true) {
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native constructor receives other's pointer, or zero if other is null. The object it
  /// returns is owned by this wrapper, while other keeps its own.
  /// </summary>
  public OptAvdeccFixedString(OptAvdeccFixedString other) : this(atdeccAutomationPINVOKE.new_OptAvdeccFixedString__SWIG_2(OptAvdeccFixedString.getCPtr(other)), true) {
    if (atdeccAutomationPINVOKE.SWIGPendingException.Pending) throw atdeccAutomationPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    bool ret = atdeccAutomationPINVOKE.OptAvdeccFixedString_has_value(swigCPtr);
    return ret;
  }

  public la.avdecc.entity.model.AvdeccFixedString value() {
    // The returned wrapper is marked non-owning, so disposing it leaves the native data in place.
    la.avdecc.entity.model.AvdeccFixedString ret = new la.avdecc.entity.model.AvdeccFixedString(atdeccAutomationPINVOKE.OptAvdeccFixedString_value(swigCPtr), false);
    return ret;
  }

}
