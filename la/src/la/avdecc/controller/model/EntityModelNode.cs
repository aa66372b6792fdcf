/*
 * Wraps a native entity-model node that carries a descriptor index, sitting between Node and more
 * specific wrappers such as ControlNode. It uses the same ownership rules: a flag set at
 * construction decides whether Dispose deletes the native object, and Dispose clears this class's
 * handle before passing on to the base class.
 */
using System;
using System.Runtime.InteropServices;
using la.avdecc.entity.model;

namespace la.avdecc.controller.model {
using System;
using System.Runtime.InteropServices;

public class EntityModelNode : Node {
  private HandleRef swigCPtr;

  /// <summary>
  /// Node gets the upcast pointer; this class keeps the pointer it was given for its
  /// descriptor-index calls.
  /// </summary>
  internal EntityModelNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EntityModelNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EntityModelNode obj) {
    if (obj != null) {
      // Release is refused when this wrapper does not own the native object.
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle marks a wrapper that is already disposed, so the delete runs at most once.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_EntityModelNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public UInt16 descriptorIndex {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelNode_descriptorIndex_set(swigCPtr, value);
    } 
    get {
      UInt16 ret = avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelNode_descriptorIndex_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The descriptor type enum is cast to its UInt16 value before the native constructor receives
  /// it.
  /// </summary>
  public EntityModelNode(la.avdecc.entity.model.DescriptorType descriptorType, UInt16 descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_EntityModelNode((UInt16)descriptorType, descriptorIndex), true) {
  }
}
}
