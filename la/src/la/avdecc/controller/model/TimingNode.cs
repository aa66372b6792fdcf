/*
 * Wraps a native timing node, exposing its static and dynamic models. The constructor creates the
 * native object and marks this wrapper as owner. The native pointer is kept here, and an upcast
 * copy is kept by EntityModelNode, with one shared ownership flag. Dispose deletes the native
 * object only while that flag is set, and swigRelease clears it first to hand the object to the
 * caller.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller.model {
public class TimingNode : EntityModelNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by the native upcast call, while this class stores the
  /// original; ownership is set once through cMemoryOwn.
  /// </summary>
  internal TimingNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_TimingNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimingNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless owned; clears the flag before Dispose so the native object survives, then
  /// returns the pointer; null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(TimingNode obj) {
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
  /// The lock plus clearing the flag before the delete keep repeated Dispose calls from freeing the
  /// native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_TimingNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.TimingNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_TimingNode_staticModel_set(swigCPtr, la.avdecc.entity.model.TimingNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_TimingNode_staticModel_get(swigCPtr);
      // Built with cMemoryOwn false, so the wrapper never frees the model held by this node; a
      // zero pointer gives null.
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.TimingNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.TimingNodeDynamicModel dynamicModel {
    set {
      // A null value is sent as a zero handle.
      avdeccControllerPINVOKE.la_avdecc_controller_model_TimingNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.TimingNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_TimingNode_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.TimingNodeDynamicModel(cPtr, false);
    } 
  }

  /// <summary>
  /// Creates a native node for the descriptor index and takes ownership, so Dispose deletes it.
  /// </summary>
  public TimingNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_TimingNode(descriptorIndex), true) {
  }
} // TimingNode
} // la.avdecc.controller.model
