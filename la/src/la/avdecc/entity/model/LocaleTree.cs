/*
 * Holds a native locale tree that pairs a strings-model map with a LocaleNodeStaticModel, and
 * exposes both as properties that pass wrapper handles to and from avdeccPINVOKE. Getters hand
 * back wrappers built without ownership, so disposing a returned map or static model frees
 * nothing. The public constructors create a new native tree that this wrapper owns and deletes on
 * disposal. Dispose(bool) deletes only when owned, then zeroes the handle so later disposals skip
 * the native call.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class LocaleTree : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose(bool) deletes the native tree or only drops the handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal LocaleTree(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LocaleTree obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(LocaleTree obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // With the flag already false, this Dispose zeroes the handle but leaves the native tree
      // alive for the caller of swigRelease.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~LocaleTree() {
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
          avdeccPINVOKE.delete_la_avdecc_entity_model_LocaleTree(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public StringsNodeModelMap stringsModels {
    set {
      // getCPtr maps a null value to a zero handle, so null reaches native code as IntPtr.Zero.
      avdeccPINVOKE.la_avdecc_entity_model_LocaleTree_stringsModels_set(swigCPtr, StringsNodeModelMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_LocaleTree_stringsModels_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StringsNodeModelMap(cPtr, false);
    } 
  }

  public LocaleNodeStaticModel staticModel {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_LocaleTree_staticModel_set(swigCPtr, LocaleNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_LocaleTree_staticModel_get(swigCPtr);
      // A zero pointer from native code yields null rather than a wrapper around nothing.
      return (cPtr == IntPtr.Zero) ? null : new LocaleNodeStaticModel(cPtr, false);
    } 
  }

  public LocaleTree() : this(avdeccPINVOKE.new_la_avdecc_entity_model_LocaleTree__SWIG_0(), true) {
  }

  public LocaleTree(LocaleTree other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_LocaleTree__SWIG_1(LocaleTree.getCPtr(other)), true) {
    // Any exception the native copy left pending is rethrown here, after the new wrapper already
    // holds the returned pointer.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
