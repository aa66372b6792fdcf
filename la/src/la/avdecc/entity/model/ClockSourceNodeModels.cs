/*
 * Wraps a native object that holds a static and a dynamic clock-source model, reached through the
 * handle in swigCPtr. The public constructors create an owned native object, and Dispose or the
 * finalizer deletes it once. Property getters return non-owning wrappers, and setters pass the
 * value's handle. swigRelease lets other wrapper code take over the pointer, after which this
 * wrapper no longer deletes it.
 */
namespace la.avdecc.entity.model
{

using System;
using System.Runtime.InteropServices;

public class ClockSourceNodeModels : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared before any delete, so
  /// the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ClockSourceNodeModels(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClockSourceNodeModels obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the raw handle to the caller. Ownership is dropped before Dispose so the object is not
  /// deleted, and a non-owning wrapper throws instead.
  /// </summary>
  internal static HandleRef swigRelease(ClockSourceNodeModels obj) {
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

  ~ClockSourceNodeModels() {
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
          avdeccPINVOKE.delete_la_avdecc_entity_model_ClockSourceNodeModels(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ClockSourceNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeModels_staticModel_set(swigCPtr, ClockSourceNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeModels_staticModel_get(swigCPtr);
      // Each read builds a new non-owning wrapper, so two reads give two distinct C# objects;
      // disposing one only clears its own handle.
      return (cPtr == IntPtr.Zero) ? null : new ClockSourceNodeStaticModel(cPtr, false);
    } 
  }

  public ClockSourceNodeDynamicModel dynamicModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeModels_dynamicModel_set(swigCPtr, ClockSourceNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeModels_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ClockSourceNodeDynamicModel(cPtr, false);
    } 
  }

  public ClockSourceNodeModels() : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockSourceNodeModels__SWIG_0(), true) {
  }

  public ClockSourceNodeModels(ClockSourceNodeModels other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockSourceNodeModels__SWIG_1(ClockSourceNodeModels.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
