/*
 * Wraps a native strings static model that holds a StringArray table, with the same
 * owned-or-borrowed lifetime as the other node models. Getting strings returns a view that does
 * not own its memory, and setting it passes the value's handle to the native setter.
 */
namespace la.avdecc.entity.model {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Struct of Strings Static Node Model.<br />
/// See IEEE 1722.1-2021 Table 7.147 - STRINGS descriptor
/// </summary>
public class StringsNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// An ownership value of false is used for views handed out by parent getters, such as
  /// StringsNodeModels.staticModel.
  /// </summary>
  internal StringsNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringsNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(StringsNodeStaticModel obj) {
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

  ~StringsNodeStaticModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Only the first Dispose sees a nonzero handle. Ownership is cleared before the native
      // delete, so the delete is never repeated.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StringsNodeStaticModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// An array of 7 strings.
  /// </summary>
  public StringArray strings {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StringsNodeStaticModel_strings_set(swigCPtr, StringArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StringsNodeStaticModel_strings_get(swigCPtr);
      // The array is borrowed and becomes invalid after this model is deleted.
      return (cPtr == IntPtr.Zero) ? null : new StringArray(cPtr, false);
    } 
  }

  public StringsNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StringsNodeStaticModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies other into a new native object owned by this wrapper, then rethrows any pending native
  /// exception.
  /// </summary>
  public StringsNodeStaticModel(StringsNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StringsNodeStaticModel__SWIG_1(StringsNodeStaticModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
