/*
 * Groups a memory object node's static and dynamic models in one native object and exposes each as
 * a property. Getters wrap returned pointers without ownership, so disposing the
 * MemoryObjectNodeStaticModel or MemoryObjectNodeDynamicModel they return frees nothing. Setters
 * pass the given wrapper's handle, or a zero handle for null. The public constructors create a
 * native object that this wrapper owns and deletes in Dispose(bool), after which the handle is
 * zero and further disposals do nothing.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class MemoryObjectNodeModels : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native models object on disposal.
  /// </summary>
  protected bool swigCMemOwn;

  internal MemoryObjectNodeModels(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MemoryObjectNodeModels obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(MemoryObjectNodeModels obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // Dispose sees the flag already false, so it only drops the handle and the native object
      // survives for the new owner.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~MemoryObjectNodeModels() {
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
          // The delete call runs at most once, because ownership is cleared first and the handle
          // is zeroed right after.
          avdeccPINVOKE.delete_la_avdecc_entity_model_MemoryObjectNodeModels(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public MemoryObjectNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeModels_staticModel_set(swigCPtr, MemoryObjectNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeModels_staticModel_get(swigCPtr);
      // A zero pointer yields null; any other pointer is wrapped with ownership false.
      return (cPtr == IntPtr.Zero) ? null : new MemoryObjectNodeStaticModel(cPtr, false);
    } 
  }

  public MemoryObjectNodeDynamicModel dynamicModel {
    set {
      // getCPtr turns a null value into a zero handle before the call.
      avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeModels_dynamicModel_set(swigCPtr, MemoryObjectNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeModels_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new MemoryObjectNodeDynamicModel(cPtr, false);
    } 
  }

  public MemoryObjectNodeModels() : this(avdeccPINVOKE.new_la_avdecc_entity_model_MemoryObjectNodeModels__SWIG_0(), true) {
  }

  public MemoryObjectNodeModels(MemoryObjectNodeModels other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_MemoryObjectNodeModels__SWIG_1(MemoryObjectNodeModels.getCPtr(other)), true) {
    // Native errors from the copy are rethrown here, after the base constructor has already
    // wrapped the result.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
