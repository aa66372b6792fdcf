/*
 * Wraps a native tree that groups an audio unit's static and dynamic node models with maps of its
 * stream-port trees and control models. Lifetime handling matches the node model wrapper. The
 * public constructors create and own a native tree, Dispose(bool) deletes it only when swigCMemOwn
 * is set, and swigRelease hands ownership to the caller. Each property getter returns a new
 * non-owning wrapper over part of the tree.
 */
namespace la {
namespace avdecc {
namespace entity {
namespace model {

using System;
using System.Runtime.InteropServices;

public class AudioUnitTree : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AudioUnitTree(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(AudioUnitTree obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership moves out only when this wrapper holds it; otherwise the call throws. A null
  /// argument yields a zero handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(AudioUnitTree obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  ~AudioUnitTree() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Follows the same order as the node model: take the lock, skip if the handle is already zero,
  /// clear the flag before deleting, then zero the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_AudioUnitTree(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter wraps the map without taking ownership, so disposing the returned map does not
  /// delete anything in the tree. The setter passes the given map's handle to native code.
  /// </summary>
  public StreamPortTreeMap streamPortInputTrees {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitTree_streamPortInputTrees_set(swigCPtr, StreamPortTreeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioUnitTree_streamPortInputTrees_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new StreamPortTreeMap(cPtr, false);
    } 
  }

  public StreamPortTreeMap streamPortOutputTrees {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitTree_streamPortOutputTrees_set(swigCPtr, StreamPortTreeMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioUnitTree_streamPortOutputTrees_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new StreamPortTreeMap(cPtr, false);
    } 
  }

  public ControlNodeModelMap controlModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitTree_controlModels_set(swigCPtr, ControlNodeModelMap.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioUnitTree_controlModels_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new ControlNodeModelMap(cPtr, false);
    } 
  }

  /// <summary>
  /// The returned AudioUnitNodeStaticModel is built with the internal constructor and false, so its
  /// Dispose only zeroes its own handle and never deletes the tree's part.
  /// </summary>
  public AudioUnitNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitTree_staticModel_set(swigCPtr, AudioUnitNodeStaticModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioUnitTree_staticModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new AudioUnitNodeStaticModel(cPtr, false);
    } 
  }

  public AudioUnitNodeDynamicModel dynamicModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioUnitTree_dynamicModel_set(swigCPtr, AudioUnitNodeDynamicModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioUnitTree_dynamicModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new AudioUnitNodeDynamicModel(cPtr, false);
    } 
  }

  public AudioUnitTree() : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioUnitTree__SWIG_0(), true) {
  }

  /// <summary>
  /// The pending-exception check turns an error recorded by the native copy into a managed
  /// exception.
  /// </summary>
  public AudioUnitTree(AudioUnitTree other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioUnitTree__SWIG_1(AudioUnitTree.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
}
}
}
