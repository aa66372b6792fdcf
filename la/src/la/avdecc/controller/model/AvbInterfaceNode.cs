/*
 * Wraps a native AVB interface node and exposes its static and dynamic models as properties that
 * call avdeccControllerPINVOKE with swigCPtr. A node built from a descriptor index owns its native
 * object. One built from an existing pointer owns it only if told so. swigRelease can pass
 * ownership out before Dispose runs, which then leaves the native object alone.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class AvbInterfaceNode : EntityModelNode {
  private HandleRef swigCPtr;

  internal AvbInterfaceNode(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_AvbInterfaceNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null node maps to a zero handle rather than throwing, so null can be passed through to the
  /// native calls as a plain zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(AvbInterfaceNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(AvbInterfaceNode obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_AvbInterfaceNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.AvbInterfaceNodeStaticModel staticModel {
    set {
      // Setting goes straight to native code with both handles, and nothing is stored on the
      // managed side. A following get reads the value back from the native node, not from a cached
      // field.
      avdeccControllerPINVOKE.la_avdecc_controller_model_AvbInterfaceNode_staticModel_set(swigCPtr, la.avdecc.entity.model.AvbInterfaceNodeStaticModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_AvbInterfaceNode_staticModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.AvbInterfaceNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.AvbInterfaceNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_AvbInterfaceNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.AvbInterfaceNodeDynamicModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_AvbInterfaceNode_dynamicModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.AvbInterfaceNodeDynamicModel(cPtr, false);
    } 
  }

  public AvbInterfaceNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_AvbInterfaceNode(descriptorIndex), true) {
  }
}
}
