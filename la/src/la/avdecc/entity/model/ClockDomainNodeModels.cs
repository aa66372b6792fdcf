/*
 * Pairs a native clock domain node's static model with its dynamic model. Both are reached through
 * avdeccPINVOKE. Each getter returns a new non-owning wrapper that points into this object's
 * native memory, so it is valid only while this object is alive. Setters send the value's handle,
 * or a zero handle for null. The public constructors create owning instances. The copy constructor
 * checks for a pending native error.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model;

public class ClockDomainNodeModels : IDisposable {
  /// <summary>
  /// Zeroed by Dispose. Any property call after that passes a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ClockDomainNodeModels(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClockDomainNodeModels obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ClockDomainNodeModels obj) {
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

  ~ClockDomainNodeModels() {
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
          avdeccPINVOKE.delete_la_avdecc_entity_model_ClockDomainNodeModels(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The returned wrapper borrows memory. Disposing it neither frees nor detaches the static model
  /// from this object.
  /// </summary>
  public ClockDomainNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeModels_staticModel_set(swigCPtr, ClockDomainNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeModels_staticModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ClockDomainNodeStaticModel(cPtr, false);
    } 
  }

  /// <summary>
  /// As with staticModel, each read builds a separate borrowing wrapper around the same native
  /// member.
  /// </summary>
  public ClockDomainNodeDynamicModel dynamicModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeModels_dynamicModel_set(swigCPtr, ClockDomainNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeModels_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ClockDomainNodeDynamicModel(cPtr, false);
    } 
  }

  /// <summary>
  /// Owning instance. The native object is freed by Dispose or the finalizer.
  /// </summary>
  public ClockDomainNodeModels() : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockDomainNodeModels__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies other natively. Null becomes a zero handle, and a recorded native error is thrown after
  /// wrapping.
  /// </summary>
  public ClockDomainNodeModels(ClockDomainNodeModels other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockDomainNodeModels__SWIG_1(ClockDomainNodeModels.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }
}
