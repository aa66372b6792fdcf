/*
 * Wraps a native entity node so managed code can read and replace its configuration map and its
 * static and dynamic models through native calls. Each wrapper holds a handle to the native
 * object. A flag kept in the base class says whether disposing the wrapper must delete that
 * object. Property getters return wrappers built without ownership around pointers inside this
 * node, so those wrappers depend on this node staying alive. Setters pass the given value's handle
 * down, and a null value goes down as a zero handle.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class EntityNode : EntityModelNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own native type, while this class keeps the
  /// original pointer for its own calls.
  /// </summary>
  internal EntityNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_EntityNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EntityNode obj) {
    if (obj != null) return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Hands native ownership to the caller. The handle is read before Dispose because Dispose
  /// replaces it with a zero handle. The flag is cleared first so Dispose does not delete the
  /// object.
  /// </summary>
  internal static HandleRef swigRelease(EntityNode obj) {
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
      // A zero handle means the wrapper was already disposed or released, so repeated calls skip
      // the native delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_EntityNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ConfigurationNodeMap configurations {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_EntityNode_configurations_set(swigCPtr, ConfigurationNodeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_EntityNode_configurations_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ConfigurationNodeMap(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.EntityNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_EntityNode_staticModel_set(swigCPtr, la.avdecc.entity.model.EntityNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_EntityNode_staticModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.EntityNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.EntityNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_EntityNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.EntityNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_EntityNode_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.EntityNodeDynamicModel(cPtr, false);
    } 
  }

  public EntityNode() : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_EntityNode(), true) {
  }

}

}
