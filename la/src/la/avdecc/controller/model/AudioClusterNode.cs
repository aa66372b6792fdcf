/*
 * Wraps a native audio cluster node so managed code can read and replace its static and dynamic
 * model parts through avdeccControllerPINVOKE calls. A node is either allocated fresh for a
 * descriptor index and owned, or adopted from an existing pointer with a given ownership flag. The
 * base class gets the upcast pointer, while swigCPtr keeps this type's own pointer. Dispose
 * deletes the native node at most once and only while it is owned. swigRelease hands that
 * ownership to the caller instead.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class AudioClusterNode : EntityModelNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, but swigCPtr keeps the original one that this class's
  /// native calls expect. HandleRef ties the pointer to this wrapper so the wrapper stays reachable
  /// while a native call is in progress.
  /// </summary>
  internal AudioClusterNode(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_AudioClusterNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioClusterNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The handle is captured before Dispose because Dispose resets swigCPtr to zero. The flag is
  /// cleared first so that Dispose does not delete the object being handed out.
  /// </summary>
  internal static HandleRef swigRelease(AudioClusterNode obj) {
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
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_AudioClusterNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.AudioClusterNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_AudioClusterNode_staticModel_set(swigCPtr, la.avdecc.entity.model.AudioClusterNodeStaticModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_AudioClusterNode_staticModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.AudioClusterNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.AudioClusterNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_AudioClusterNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.AudioClusterNodeDynamicModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_AudioClusterNode_dynamicModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.AudioClusterNodeDynamicModel(cPtr, false);
    } 
  }

  public AudioClusterNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_AudioClusterNode(descriptorIndex), true) {
  }
}
}
