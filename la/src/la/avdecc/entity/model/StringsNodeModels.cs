/*
 * Wraps a native strings node model that holds only a StringsNodeStaticModel. The wrapper tracks
 * whether it owns its native object and frees that object in Dispose or in the finalizer when it
 * does. It serves staticModel as a borrowed view into its own memory.
 */
namespace la.avdecc.entity.model {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Struct of Strings Node models<br />
/// *Note that this is not related to any IEEE 1722.1 standard spec. This is an internal structure.*
/// </summary>
public class StringsNodeModels : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringsNodeModels(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringsNodeModels obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(StringsNodeModels obj) {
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

  ~StringsNodeModels() {
    // The finalizer covers wrappers that were never disposed, so an owned native object is still
    // deleted.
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
          avdeccPINVOKE.delete_la_avdecc_entity_model_StringsNodeModels(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public StringsNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StringsNodeModels_staticModel_set(swigCPtr, StringsNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StringsNodeModels_staticModel_get(swigCPtr);
      // The returned model stays usable only while this object is alive, and a new wrapper is made
      // on each read.
      return (cPtr == IntPtr.Zero) ? null : new StringsNodeStaticModel(cPtr, false);
    } 
  }

  public StringsNodeModels() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StringsNodeModels__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds an owned native copy of other; a null other passes a zero handle to the native copy
  /// call.
  /// </summary>
  public StringsNodeModels(StringsNodeModels other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StringsNodeModels__SWIG_1(StringsNodeModels.getCPtr(other)), true) {
    // Errors recorded during the native copy are rethrown here.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
