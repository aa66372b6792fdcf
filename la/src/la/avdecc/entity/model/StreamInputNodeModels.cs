/*
 * Holds the static and dynamic models of a stream-input node together in one native object and
 * exposes each part as a property. Reading a part returns a non-owning wrapper over the pointer
 * from the native getter, or null when that pointer is zero. Writing a part passes the given
 * wrapper's handle to the native setter. Only an owning instance deletes the native object, and
 * Dispose zeroes the handle in either case.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class StreamInputNodeModels : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. It is cleared before deletion so the delete runs
  /// once.
  /// </summary>
  protected bool swigCMemOwn;

  internal StreamInputNodeModels(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamInputNodeModels obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out. It throws if this wrapper does not own the object, and afterwards
  /// Dispose only zeroes the handle.
  /// </summary>
  internal static HandleRef swigRelease(StreamInputNodeModels obj) {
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

  ~StreamInputNodeModels() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock, and the zero-handle check makes repeated calls harmless.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StreamInputNodeModels(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public StreamNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamInputNodeModels_staticModel_set(swigCPtr, StreamNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamInputNodeModels_staticModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StreamNodeStaticModel(cPtr, false);
    } 
  }

  public StreamInputNodeDynamicModel dynamicModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamInputNodeModels_dynamicModel_set(swigCPtr, StreamInputNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamInputNodeModels_dynamicModel_get(swigCPtr);
      // The derived wrapper is always built here, and its constructor upcasts the pointer for its
      // base part.
      return (cPtr == IntPtr.Zero) ? null : new StreamInputNodeDynamicModel(cPtr, false);
    } 
  }

  public StreamInputNodeModels() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamInputNodeModels__SWIG_0(), true) {
  }

  /// <summary>
  /// A null argument is sent as a zero handle; any exception the native side recorded is rethrown.
  /// </summary>
  public StreamInputNodeModels(StreamInputNodeModels other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamInputNodeModels__SWIG_1(StreamInputNodeModels.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
