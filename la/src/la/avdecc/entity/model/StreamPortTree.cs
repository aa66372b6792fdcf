/*
 * Wraps a native tree for one stream port: its static and dynamic models, plus maps of the audio
 * cluster, audio map and control node models under it. Each getter returns a borrowed wrapper
 * around memory inside this tree. Those objects stay valid only while the tree is alive, and
 * disposing them frees nothing. Setters pass the value's native handle down, and the copy
 * constructor asks the native side to copy the tree.
 */
namespace la.avdecc.entity.model {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Full tree structure of a Stream Port<br />
/// *Note that this is not related to any IEEE 1722.1 standard spec. This is an internal structure.*
/// </summary>
public class StreamPortTree : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StreamPortTree(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null tree maps to a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(StreamPortTree obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to a new owner. It throws when this wrapper is only borrowing;
  /// otherwise it clears ownership, disposes the wrapper without deleting the object, and returns
  /// the pointer, which is still valid.
  /// </summary>
  internal static HandleRef swigRelease(StreamPortTree obj) {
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

  ~StreamPortTree() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize can follow here because the native object has either been released or was
  /// never owned.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // After this block swigCPtr is zero, so a second Dispose or the finalizer finds nothing to do.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StreamPortTree(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AudioClusterNodeModelMap audioClusterModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortTree_audioClusterModels_set(swigCPtr, AudioClusterNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamPortTree_audioClusterModels_get(swigCPtr);
      // A zero pointer from the native side yields null instead of a wrapper around address zero.
      return (cPtr == IntPtr.Zero) ? null : new AudioClusterNodeModelMap(cPtr, false);
    } 
  }

  public AudioMapNodeModelMap audioMapModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortTree_audioMapModels_set(swigCPtr, AudioMapNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamPortTree_audioMapModels_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AudioMapNodeModelMap(cPtr, false);
    } 
  }

  public ControlNodeModelMap controlModels {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortTree_controlModels_set(swigCPtr, ControlNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamPortTree_controlModels_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ControlNodeModelMap(cPtr, false);
    } 
  }

  public StreamPortNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortTree_staticModel_set(swigCPtr, StreamPortNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamPortTree_staticModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StreamPortNodeStaticModel(cPtr, false);
    } 
  }

  public StreamPortNodeDynamicModel dynamicModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortTree_dynamicModel_set(swigCPtr, StreamPortNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamPortTree_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StreamPortNodeDynamicModel(cPtr, false);
    } 
  }

  public StreamPortTree() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamPortTree__SWIG_0(), true) {
  }

  /// <summary>
  /// The new wrapper owns the copied tree, and any pending native exception is raised on the next
  /// line.
  /// </summary>
  public StreamPortTree(StreamPortTree other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamPortTree__SWIG_1(StreamPortTree.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
