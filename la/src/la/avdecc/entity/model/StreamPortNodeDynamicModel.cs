/*
 * Wraps a native stream-port dynamic model whose only field is the dynamicAudioMap vector. An
 * instance either owns its native object, when it comes from a public constructor, or borrows it,
 * when it comes from a parent's getter with ownership false. Dispose deletes only owned objects
 * and then zeroes the handle, so any later call does nothing.
 */
namespace la.avdecc.entity.model {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Struct of Stream Port Dynamic Node Model.<br />
/// See IEEE 1722.1-2021 Table 7.134 - STREAM_PORT descriptor
/// </summary>
public class StreamPortNodeDynamicModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StreamPortNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamPortNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(StreamPortNodeDynamicModel obj) {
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

  ~StreamPortNodeDynamicModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops two threads that call Dispose together from both seeing a nonzero handle and
    // deleting the object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StreamPortNodeDynamicModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Dynamic vector of currently mapped AudioCluster indexes.
  /// </summary>
  public AudioMappingVector dynamicAudioMap {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeDynamicModel_dynamicAudioMap_set(swigCPtr, AudioMappingVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamPortNodeDynamicModel_dynamicAudioMap_get(swigCPtr);
      // The returned vector is a view into this object's native memory and does not own it. It
      // must not be used after this wrapper is disposed, and each read builds a new wrapper
      // object.
      return (cPtr == IntPtr.Zero) ? null : new AudioMappingVector(cPtr, false);
    } 
  }

  public StreamPortNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamPortNodeDynamicModel__SWIG_0(), true) {
  }

  public StreamPortNodeDynamicModel(StreamPortNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamPortNodeDynamicModel__SWIG_1(StreamPortNodeDynamicModel.getCPtr(other)), true) {
    // Errors raised inside the native copy are stored as pending and are rethrown here once the
    // constructor chain returns.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
