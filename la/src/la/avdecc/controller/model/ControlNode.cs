/*
 * Wraps a native control node in a managed class that keeps a handle to the native pointer and
 * passes it to a native call on every property access. A construction flag records whether this
 * wrapper owns the native object; Dispose deletes that object only while the flag is set. The
 * model getters wrap returned pointers with ownership false, so those wrappers never take over the
 * native models.
 */
using System;
using System.Runtime.InteropServices;
using la.avdecc.entity.model;

namespace la.avdecc.controller.model {
using System;
using System.Runtime.InteropServices;

public class ControlNode : EntityModelNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper gets the pointer after the native upcast, while this class keeps the original
  /// pointer for its own native calls.
  /// </summary>
  internal ControlNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_ControlNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ControlNode obj) {
    // A null wrapper maps to a zero handle, so it can be passed to native calls as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ControlNode obj) {
    if (obj != null) {
      // Release works only on an owning wrapper; the flag is cleared before Dispose, so the native
      // object survives and the caller receives its pointer.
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
      // After the first call the handle is zero, so a second Dispose skips the delete and only
      // reaches the base class.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_ControlNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.ControlNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ControlNode_staticModel_set(swigCPtr, la.avdecc.entity.model.ControlNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ControlNode_staticModel_get(swigCPtr);
      // A zero pointer gives null; otherwise the model is wrapped without ownership.
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.ControlNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.ControlNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ControlNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.ControlNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ControlNode_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.ControlNodeDynamicModel(cPtr, false);
    } 
  }

  /// <summary>
  /// Creates a new native node and takes ownership, so disposing this wrapper deletes it.
  /// </summary>
  public ControlNode(UInt16 descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_ControlNode(descriptorIndex), true) {
  }

}

}
