/*
 * Wraps the native stream node that the input and output variants extend, exposing its static
 * model and an isRedundant flag. It has no public constructor: instances come from a native
 * pointer or from a derived class passing its upcast pointer. Ownership is kept in the swigCMemOwn
 * flag shared with the derived classes, and Dispose deletes the native object only when that flag
 * is set.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller.model {
public class StreamNode : EntityModelNode {
  private HandleRef swigCPtr;

  internal StreamNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_StreamNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when this wrapper does not own the object; otherwise it clears ownership before Dispose
  /// and returns the pointer for the caller to own.
  /// </summary>
  internal static HandleRef swigRelease(StreamNode obj) {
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

  /// <summary>
  /// Clearing the flag before the native delete means a second Dispose, or the base's, finds
  /// nothing owned.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_StreamNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.StreamNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_StreamNode_staticModel_set(swigCPtr, la.avdecc.entity.model.StreamNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_StreamNode_staticModel_get(swigCPtr);
      // Non-owning wrapper; a zero pointer maps to null.
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.StreamNodeStaticModel(cPtr, false);
    } 
  }

  /// <summary>
  /// Each access is one native call; no copy of the flag is kept in the wrapper.
  /// </summary>
  public bool isRedundant {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_StreamNode_isRedundant_set(swigCPtr, value);
    } 
    get {
      return avdeccControllerPINVOKE.la_avdecc_controller_model_StreamNode_isRedundant_get(swigCPtr);
    } 
  }

} // StreamNode
} // la.avdecc.controller.model
