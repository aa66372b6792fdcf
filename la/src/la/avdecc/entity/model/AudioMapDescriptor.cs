/*
 * Wraps a native audio map descriptor whose only exposed member is its list of audio mappings.
 * Access goes through avdeccEntityModelPINVOKE with this object's handle. Owned instances are
 * deleted in Dispose or the finalizer.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class AudioMapDescriptor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AudioMapDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioMapDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(AudioMapDescriptor obj) {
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

  ~AudioMapDescriptor() {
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
        avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_AudioMapDescriptor(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public AudioMappingVector mappings {
    set {
      // The vector's handle is handed to the native setter; a null vector arrives as a zero
      // pointer.
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioMapDescriptor_mappings_set(swigCPtr, AudioMappingVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AudioMapDescriptor_mappings_get(swigCPtr);
      // The returned vector does not own its memory and stays valid only while this descriptor
      // still holds its native object.
      return (cPtr == IntPtr.Zero) ? null : new AudioMappingVector(cPtr, false);
    } 
  }

  public AudioMapDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AudioMapDescriptor(), true) {
  }

}
}
