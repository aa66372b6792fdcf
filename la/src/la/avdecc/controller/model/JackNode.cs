/*
 * Exposes a native jack node's control map and its static and dynamic models to managed code, and
 * serves as the shared base for the input and output jack wrappers. Reads return wrappers built
 * without ownership that point into this node's own native data. Writes hand the native side the
 * handle of the given value.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class JackNode : EntityModelNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer lets the base class address the same native object as its own type.
  /// </summary>
  internal JackNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_JackNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(JackNode obj) {
    if (obj != null) return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef swigRelease(JackNode obj) {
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
    // The lock keeps two threads disposing at once from both reaching the native delete, because
    // the ownership flag is cleared inside it before the call.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_JackNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ControlNodeMap controls {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_JackNode_controls_set(swigCPtr, ControlNodeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_JackNode_controls_get(swigCPtr);
      // A zero native pointer comes back as null rather than as a wrapper around zero.
      return (cPtr == IntPtr.Zero) ? null : new ControlNodeMap(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.JackNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_JackNode_staticModel_set(swigCPtr, la.avdecc.entity.model.JackNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_JackNode_staticModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.JackNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.JackNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_JackNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.JackNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_JackNode_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.JackNodeDynamicModel(cPtr, false);
    } 
  }

}

}
