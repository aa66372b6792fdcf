/*
 * Wraps a native audio unit node. Besides its static and dynamic models, it exposes three child
 * collections (stream port inputs, stream port outputs and controls), each read and written
 * through avdeccControllerPINVOKE using swigCPtr. Getters wrap whatever pointer the native side
 * returns and yield null for a zero pointer, so callers must check for null. Construction,
 * swigRelease and Dispose share the inherited swigCMemOwn flag, which decides whether this object
 * deletes the native node.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class AudioUnitNode : EntityModelNode {
  private HandleRef swigCPtr;

  internal AudioUnitNode(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_AudioUnitNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioUnitNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException when this wrapper does not own the node, because ownership it
  /// never had cannot be passed on. A null argument returns a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef swigRelease(AudioUnitNode obj) {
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
  /// Deletion happens only when the handle is non-zero and the flag is set. The flag is cleared
  /// before the native delete, so a second Dispose cannot delete again. base.Dispose runs on every
  /// call, even after the handle has already been zeroed.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_AudioUnitNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public StreamPortInputsNodeMap streamPortInputs {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_AudioUnitNode_streamPortInputs_set(swigCPtr, StreamPortInputsNodeMap.getCPtr(value));
    } 
    get {
      // A fresh map wrapper is built on every read and passed false as its ownership flag. Holding
      // on to one therefore does not make this node delete anything when the node is disposed.
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_AudioUnitNode_streamPortInputs_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new StreamPortInputsNodeMap(cPtr, false);
    } 
  }

  public StreamPortOutputNodeMap streamPortOutputs {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_AudioUnitNode_streamPortOutputs_set(swigCPtr, StreamPortOutputNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_AudioUnitNode_streamPortOutputs_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new StreamPortOutputNodeMap(cPtr, false);
    } 
  }

  public ControlNodeMap controls {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_AudioUnitNode_controls_set(swigCPtr, ControlNodeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_AudioUnitNode_controls_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new ControlNodeMap(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.AudioUnitNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_AudioUnitNode_staticModel_set(swigCPtr, la.avdecc.entity.model.AudioUnitNodeStaticModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_AudioUnitNode_staticModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.AudioUnitNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.AudioUnitNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_AudioUnitNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.AudioUnitNodeDynamicModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_AudioUnitNode_dynamicModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.AudioUnitNodeDynamicModel(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a native node for the given descriptor index, 0 to 65535 since it is a ushort.
  /// Passing true makes this wrapper the owner, so its Dispose later deletes the node.
  /// </summary>
  public AudioUnitNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_AudioUnitNode(descriptorIndex), true) {
  }
}
}
