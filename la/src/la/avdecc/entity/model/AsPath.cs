/*
 * Wraps a native AsPath object so managed code can read or replace its sequence of unique
 * identifiers, copy it and compare two paths. Each wrapper either owns its native object, which
 * Dispose or the finalizer then deletes, or only views one held elsewhere. The property, the copy
 * constructor and Equals all pass the stored handle to the avdeccEntityModelPINVOKE entry points,
 * so after Dispose they receive a zero handle.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class AsPath : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AsPath(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AsPath obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to a new owner. The own flag is cleared first, so the Dispose call
  /// zeroes the handle without deleting anything, and the pointer read just before is returned. A
  /// wrapper that never owned its object throws instead.
  /// </summary>
  internal static HandleRef swigRelease(AsPath obj) {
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

  ~AsPath() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_AsPath(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public UniqueIdentifierVector sequence {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AsPath_sequence_set(swigCPtr, UniqueIdentifierVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AsPath_sequence_get(swigCPtr);
      // The wrapper is built with ownership false, so disposing it never frees the vector. It is
      // only usable while this AsPath still holds its native object.
      return (cPtr == IntPtr.Zero) ? null : new UniqueIdentifierVector(cPtr, false);
    } 
  }

  public AsPath() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AsPath__SWIG_0(), true) {
  }

  public AsPath(AsPath other) : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AsPath__SWIG_1(AsPath.getCPtr(other)), true) {
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload takes an AsPath and does not override object.Equals, so == and GetHashCode keep
  /// reference semantics. A null argument reaches the native comparison as a zero handle.
  /// </summary>
  public bool Equals(AsPath other) {
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AsPath_Equals(swigCPtr, AsPath.getCPtr(other));
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
