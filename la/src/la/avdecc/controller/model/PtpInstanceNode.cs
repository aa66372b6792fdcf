/*
 * Exposes a native PTP instance node's control map, its PTP port map, and its static and dynamic
 * models. Every getter returns a new wrapper built without ownership on each call, or null when
 * the native pointer is zero. As a result, two reads give two wrapper objects over the same native
 * data. Setters pass the handle of the given map or model, and a null value arrives as a zero
 * handle.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class PtpInstanceNode : EntityModelNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// Base and derived each keep a handle; the base gets the pointer converted for its own type.
  /// </summary>
  internal PtpInstanceNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_PtpInstanceNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PtpInstanceNode obj) {
    if (obj != null) return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// The handle is captured first because Dispose overwrites it with zero.
  /// </summary>
  internal static HandleRef swigRelease(PtpInstanceNode obj) {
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
      // Both the ownership flag and the handle are reset, so a second Dispose deletes nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_PtpInstanceNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ControlNodeMap controls {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_PtpInstanceNode_controls_set(swigCPtr, ControlNodeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_PtpInstanceNode_controls_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ControlNodeMap(cPtr, false);
    } 
  }

  /// <summary>
  /// Like controls, this map lives in the native node; replacing it passes the new map's handle to
  /// native code.
  /// </summary>
  public PtpPortNodeMap ptpPorts {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_PtpInstanceNode_ptpPorts_set(swigCPtr, PtpPortNodeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_PtpInstanceNode_ptpPorts_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new PtpPortNodeMap(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.PtpInstanceNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_PtpInstanceNode_staticModel_set(swigCPtr, la.avdecc.entity.model.PtpInstanceNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_PtpInstanceNode_staticModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.PtpInstanceNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.PtpInstanceNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_PtpInstanceNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.PtpInstanceNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_PtpInstanceNode_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.PtpInstanceNodeDynamicModel(cPtr, false);
    } 
  }

  /// <summary>
  /// The descriptor index goes straight to the native constructor, and the result is owned by this
  /// wrapper.
  /// </summary>
  public PtpInstanceNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_PtpInstanceNode(descriptorIndex), true) {
  }

}

}
