/*
 * Wraps a native locale static model behind a HandleRef so managed code can read and write its
 * locale ID, string descriptor count and base string descriptor index. Each property access goes
 * straight to the native object through avdeccPINVOKE, and nothing is cached on the managed side.
 * The ownership flag decides whether disposal deletes the native object: the public constructors
 * create one and own it, while the internal constructor may wrap memory owned elsewhere. Dispose,
 * the finalizer and swigRelease all end in Dispose(bool), which zeroes the handle so a second
 * disposal does nothing.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class LocaleNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose(bool) deletes the native object; a wrapper built with cMemoryOwn false only
  /// points at it.
  /// </summary>
  protected bool swigCMemOwn;

  internal LocaleNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LocaleNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(LocaleNodeStaticModel obj) {
    if (obj != null) {
      // Ownership can be handed over only once, so a wrapper that never owned its memory, or
      // already gave it away, throws here.
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // The flag is cleared before Dispose so that Dispose zeroes the handle without deleting, and
      // the returned pointer is still live for whoever takes it.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~LocaleNodeStaticModel() {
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
          // Clearing the flag before the delete call means a repeated disposal cannot delete the
          // same native object twice.
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_LocaleNodeStaticModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AvdeccFixedString localeID {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_LocaleNodeStaticModel_localeID_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_LocaleNodeStaticModel_localeID_get(swigCPtr);
      // The wrapper is built with ownership false, so disposing the returned AvdeccFixedString
      // never deletes it.
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  public ushort numberOfStringDescriptors {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_LocaleNodeStaticModel_numberOfStringDescriptors_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_LocaleNodeStaticModel_numberOfStringDescriptors_get(swigCPtr);
    } 
  }

  public ushort baseStringDescriptorIndex {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_LocaleNodeStaticModel_baseStringDescriptorIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_LocaleNodeStaticModel_baseStringDescriptorIndex_get(swigCPtr);
    } 
  }

  public LocaleNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_LocaleNodeStaticModel__SWIG_0(), true) {
  }

  public LocaleNodeStaticModel(LocaleNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_LocaleNodeStaticModel__SWIG_1(LocaleNodeStaticModel.getCPtr(other)), true) {
    // The base constructor has already wrapped the returned pointer when this check runs, so any
    // error the native copy recorded is rethrown only after that.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
