/*
 * Wraps a native stream-output node model that pairs a StreamNodeStaticModel with a
 * StreamOutputNodeDynamicModel. The wrapper keeps the native pointer in swigCPtr and records in
 * swigCMemOwn whether it must delete that pointer. Dispose, the finalizer and swigRelease all
 * reset the handle to zero, so the native delete runs at most once. Property getters return child
 * wrappers that do not own their memory, and setters hand the value's handle to the native setter.
 */
namespace la.avdecc.entity.model {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Struct of Stream Output Node Entity Models<br />
/// *Note that this is not related to any IEEE 1722.1 standard spec. This is an internal structure.*
/// </summary>
public class StreamOutputNodeModels : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Used when a native call has already produced the pointer; cMemoryOwn decides whether Dispose
  /// will delete it.
  /// </summary>
  internal StreamOutputNodeModels(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamOutputNodeModels obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of the
    // code throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(StreamOutputNodeModels obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Ownership is cleared before Dispose, so the native object survives and the caller of
      // swigRelease becomes responsible for deleting it.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~StreamOutputNodeModels() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StreamOutputNodeModels(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public StreamNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamOutputNodeModels_staticModel_set(swigCPtr, StreamNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamOutputNodeModels_staticModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StreamNodeStaticModel(cPtr, false);
    } 
  }

  public StreamOutputNodeDynamicModel dynamicModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamOutputNodeModels_dynamicModel_set(swigCPtr, StreamOutputNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamOutputNodeModels_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StreamOutputNodeDynamicModel(cPtr, false);
    } 
  }

  public StreamOutputNodeModels() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamOutputNodeModels__SWIG_0(), true) {
  }

  public StreamOutputNodeModels(StreamOutputNodeModels other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamOutputNodeModels__SWIG_1(StreamOutputNodeModels.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
