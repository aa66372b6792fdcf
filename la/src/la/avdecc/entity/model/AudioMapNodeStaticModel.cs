/*
 * Wraps the static model of an audio map node, which holds a vector of audio mappings in native
 * memory. Reads and writes of the mappings go through avdeccPINVOKE using the stored handle.
 * Construction either allocates an owned empty instance or copies another one, and disposal
 * deletes only owned instances.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class AudioMapNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AudioMapNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioMapNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(AudioMapNodeStaticModel obj) {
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

  ~AudioMapNodeStaticModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock on the wrapper serializes an explicit Dispose with the finalizer, and zeroing the
  /// handle makes any later property access pass a zero pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        avdeccPINVOKE.delete_la_avdecc_entity_model_AudioMapNodeStaticModel(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public AudioMappingVector mappings {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_AudioMapNodeStaticModel_mappings_set(swigCPtr, AudioMappingVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_AudioMapNodeStaticModel_mappings_get(swigCPtr);
      // Each read wraps the same native vector afresh with ownership false; changes made through
      // it act on this model's own mappings.
      return (cPtr == IntPtr.Zero) ? null : new AudioMappingVector(cPtr, false);
    } 
  }

  public AudioMapNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioMapNodeStaticModel__SWIG_0(), true) {
  }

  /// <summary>
  /// A null source becomes a zero handle; any error the native copy reports is thrown after
  /// construction.
  /// </summary>
  public AudioMapNodeStaticModel(AudioMapNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_AudioMapNodeStaticModel__SWIG_1(AudioMapNodeStaticModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
