/*
 * Gives managed code the native memory object node's static and dynamic models. Each model is read
 * as a wrapper over data inside the node and written by passing the value's native handle.
 * Lifetime follows the other node wrappers: the owner flag lives in the base class. Dispose
 * deletes the native node only while this wrapper owns it, then zeroes its handle and defers to
 * the base.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class MemoryObjectNode : EntityModelNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// Constructing from a raw pointer with ownership false leaves deletion to whoever created the
  /// native node.
  /// </summary>
  internal MemoryObjectNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_MemoryObjectNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MemoryObjectNode obj) {
    if (obj != null) return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef swigRelease(MemoryObjectNode obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_MemoryObjectNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base cleanup runs on every call, even when this handle was already zero.
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.MemoryObjectNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_MemoryObjectNode_staticModel_set(swigCPtr, la.avdecc.entity.model.MemoryObjectNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_MemoryObjectNode_staticModel_get(swigCPtr);
      // Returns null rather than a wrapper when the native model pointer is zero.
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.MemoryObjectNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.MemoryObjectNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_MemoryObjectNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.MemoryObjectNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_MemoryObjectNode_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.MemoryObjectNodeDynamicModel(cPtr, false);
    } 
  }

  public MemoryObjectNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_MemoryObjectNode(descriptorIndex), true) {
  }

}

}
