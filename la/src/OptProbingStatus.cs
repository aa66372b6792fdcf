/*
 * Gives managed code an owning handle to a native object holding an optional ProbingStatus. Its
 * native calls go through avdeccEntityModelPINVOKE, not avdeccPINVOKE. Each of the three public
 * constructors creates a fresh native object and owns it. has_value and value read through the
 * stored handle, and Dispose deletes an owned native object once and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

internal class OptProbingStatus : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptProbingStatus(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptProbingStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptProbingStatus obj) {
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

  ~OptProbingStatus() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps an explicit Dispose and the finalizer from deleting the same native object
    // twice; once the handle is zero, a later call does nothing.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_OptProbingStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OptProbingStatus() : this(avdeccEntityModelPINVOKE.new_OptProbingStatus__SWIG_0(), true) {
  }

  public OptProbingStatus(la.avdecc.entity.model.ProbingStatus value) : this(avdeccEntityModelPINVOKE.new_OptProbingStatus__SWIG_1((byte)value), true) {
  }

  /// <summary>
  /// The copy is made natively from other's handle. A null other reaches native code as a zero
  /// handle through getCPtr, and any exception the native call left pending is rethrown here.
  /// </summary>
  public OptProbingStatus(OptProbingStatus other) : this(avdeccEntityModelPINVOKE.new_OptProbingStatus__SWIG_2(OptProbingStatus.getCPtr(other)), true) {
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool has_value() {
    return avdeccEntityModelPINVOKE.OptProbingStatus_has_value(swigCPtr);
  }

  public la.avdecc.entity.model.ProbingStatus value() {
    return (la.avdecc.entity.model.ProbingStatus)avdeccEntityModelPINVOKE.OptProbingStatus_value(swigCPtr);
  }

}
