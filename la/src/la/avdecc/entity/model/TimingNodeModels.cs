/*
 * Pairs a timing node's static and dynamic models inside one native object, which this wrapper
 * either owns or borrows through a HandleRef. Property getters hand back non-owning wrappers of
 * the two native members, and setters pass the given wrapper's pointer to the native side.
 * Disposal deletes the native pair only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model {
public class TimingNodeModels : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimingNodeModels(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimingNodeModels obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when this wrapper does not own the memory. Otherwise, clearing the flag before Dispose
  /// stops the deletion, so the caller receives the still-live pointer and this wrapper is left
  /// holding a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(TimingNodeModels obj) {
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

  ~TimingNodeModels() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_TimingNodeModels(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public TimingNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_TimingNodeModels_staticModel_set(swigCPtr, TimingNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_TimingNodeModels_staticModel_get(swigCPtr);
      // The returned wrapper does not own its pointer, so each read yields a new wrapper object,
      // and disposing that wrapper never frees the member.
      return (cPtr == IntPtr.Zero) ? null : new TimingNodeStaticModel(cPtr, false);
    }
  }

  public TimingNodeDynamicModel dynamicModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_TimingNodeModels_dynamicModel_set(swigCPtr, TimingNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_TimingNodeModels_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new TimingNodeDynamicModel(cPtr, false);
    }
  }

  public TimingNodeModels() : this(avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeModels__SWIG_0(), true) {
  }

  public TimingNodeModels(TimingNodeModels other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeModels__SWIG_1(TimingNodeModels.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
