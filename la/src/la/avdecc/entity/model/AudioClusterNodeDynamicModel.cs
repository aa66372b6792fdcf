/*
 * Wraps a native dynamic model for an audio cluster node, of which only the object name is
 * exposed. Calls go through avdeccPINVOKE using the stored handle. The public constructors create
 * owned copies, and wrappers built from a raw pointer may or may not own it.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class AudioClusterNodeDynamicModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AudioClusterNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioClusterNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(AudioClusterNodeDynamicModel obj) {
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
  /// The finalizer passes false, but Dispose(bool) ignores that flag, so a finalized owner still
  /// deletes its native object.
  /// </summary>
  ~AudioClusterNodeDynamicModel() {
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
        avdeccPINVOKE.delete_la_avdecc_entity_model_AudioClusterNodeDynamicModel(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public AvdeccFixedString objectName {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeDynamicModel_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioClusterNodeDynamicModel_objectName_get(swigCPtr);
      // Each read returns a new non-owning wrapper; disposing it leaves the name inside this model
      // untouched.
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  public AudioClusterNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeDynamicModel__SWIG_0(), true) {
  }

  /// <summary>
  /// After the native copy is made, any exception recorded by the native side during the copy is
  /// rethrown here. A null source reaches the native copy as a zero handle.
  /// </summary>
  public AudioClusterNodeDynamicModel(AudioClusterNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeDynamicModel__SWIG_1(AudioClusterNodeDynamicModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
