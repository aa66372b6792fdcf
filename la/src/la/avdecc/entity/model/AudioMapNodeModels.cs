/*
 * Wraps a native container for the models of an audio map node, exposing only its static model.
 * The getter returns a non-owning view into this container, and the setter passes the given
 * wrapper's handle to avdeccPINVOKE. Instances from the public constructors own their native
 * object.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class AudioMapNodeModels : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AudioMapNodeModels(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioMapNodeModels obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Used when native code is to take over this object: the caller gets the pointer, and this
  /// wrapper is left holding a zero handle without deleting anything.
  /// </summary>
  internal static HandleRef swigRelease(AudioMapNodeModels obj) {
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

  ~AudioMapNodeModels() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        avdeccPINVOKE.delete_la_avdecc_entity_model_AudioMapNodeModels(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public AudioMapNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioMapNodeModels_staticModel_set(swigCPtr, AudioMapNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioMapNodeModels_staticModel_get(swigCPtr);
      // Views returned here do not own their data, so disposing this container makes them point at
      // freed memory.
      return (cPtr == IntPtr.Zero) ? null : new AudioMapNodeStaticModel(cPtr, false);
    } 
  }

  public AudioMapNodeModels() : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioMapNodeModels__SWIG_0(), true) {
  }

  public AudioMapNodeModels(AudioMapNodeModels other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioMapNodeModels__SWIG_1(AudioMapNodeModels.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
