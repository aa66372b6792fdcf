/*
 * Pairs the static and dynamic models of an audio cluster node inside one native object and
 * exposes each as a property. Getters hand out non-owning wrappers that point into this object,
 * while setters pass the given wrapper's handle to avdeccPINVOKE. Disposing this object therefore
 * invalidates every wrapper previously obtained from its properties.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class AudioClusterNodeModels : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AudioClusterNodeModels(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioClusterNodeModels obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(AudioClusterNodeModels obj) {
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

  ~AudioClusterNodeModels() {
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
        avdeccPINVOKE.delete_la_avdecc_entity_model_AudioClusterNodeModels(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public AudioClusterNodeStaticModel staticModel {
    set {
      // getCPtr turns a null value into a zero handle, so assigning null passes a zero pointer to
      // the native setter rather than failing in managed code.
      avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeModels_staticModel_set(swigCPtr, AudioClusterNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeModels_staticModel_get(swigCPtr);
      // A new AudioClusterNodeStaticModel with ownership false is created on every read, so two
      // reads give different wrapper objects over the same native data.
      return (cPtr == IntPtr.Zero) ? null : new AudioClusterNodeStaticModel(cPtr, false);
    } 
  }

  public AudioClusterNodeDynamicModel dynamicModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeModels_dynamicModel_set(swigCPtr, AudioClusterNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeModels_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AudioClusterNodeDynamicModel(cPtr, false);
    } 
  }

  public AudioClusterNodeModels() : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeModels__SWIG_0(), true) {
  }

  /// <summary>
  /// Any error the native copy reported is thrown only after the wrapper has already taken
  /// ownership of the new native object.
  /// </summary>
  public AudioClusterNodeModels(AudioClusterNodeModels other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeModels__SWIG_1(AudioClusterNodeModels.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
