/*
 * Wraps the native stream port node that the input and output variants extend. It exposes the
 * audio cluster map, the audio map map, the control map and the static and dynamic models of the
 * port. Every getter fetches a fresh native pointer and wraps it without ownership, so disposing a
 * returned wrapper never frees data inside the node. Setters pass the value's handle, or a zero
 * handle for null. With no public constructor, instances come from native pointers or derived
 * classes.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller.model {
public class StreamPortNode : EntityModelNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// Internal: takes a native pointer, already upcast by a derived class or supplied directly, plus
  /// whether this wrapper owns it.
  /// </summary>
  internal StreamPortNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamPortNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless owned; otherwise it clears ownership, disposes the wrapper without deleting the
  /// native object and returns the pointer.
  /// </summary>
  internal static HandleRef swigRelease(StreamPortNode obj) {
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
  /// Under the lock, the flag is cleared before the delete, so the base's Dispose and any later
  /// call find nothing to free.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_StreamPortNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public AudioClusterNodeMap audioClusters {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortNode_audioClusters_set(swigCPtr, AudioClusterNodeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortNode_audioClusters_get(swigCPtr);
      // Each get builds a new non-owning AudioClusterNodeMap wrapper; a zero pointer gives null.
      return (cPtr == IntPtr.Zero) ? null : new AudioClusterNodeMap(cPtr, false);
    } 
  }

  public AudioMapNodeMap audioMaps {
    set {
      // A null map is sent as a zero handle through getCPtr.
      avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortNode_audioMaps_set(swigCPtr, AudioMapNodeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortNode_audioMaps_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AudioMapNodeMap(cPtr, false);
    } 
  }

  public ControlNodeMap controls {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortNode_controls_set(swigCPtr, ControlNodeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortNode_controls_get(swigCPtr);
      // Non-owning like the other getters; a zero pointer gives null.
      return (cPtr == IntPtr.Zero) ? null : new ControlNodeMap(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.StreamPortNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortNode_staticModel_set(swigCPtr, la.avdecc.entity.model.StreamPortNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortNode_staticModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.StreamPortNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.StreamPortNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.StreamPortNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortNode_dynamicModel_get(swigCPtr);
      // Returns null for a zero pointer; otherwise the wrapper does not own the model.
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.StreamPortNodeDynamicModel(cPtr, false);
    } 
  }
} // StreamPortNode
} // la.avdecc.controller.model
