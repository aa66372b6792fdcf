/*
 * Wraps a native localized string reference, which can be set and read as one ushort value or as
 * an offset with a byte index, through the avdeccEntityModelPINVOKE entry points. Instances made
 * by the public constructors, the copy constructor or getNullLocalizedStringReference all own
 * their native object. Wrappers returned by descriptor getters, such as
 * MemoryObjectDescriptor.localizedDescription, are built without ownership. Every method forwards
 * to native code on the current handle, and Equals and the copy constructor rethrow any exception
 * the native side left pending.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class LocalizedStringReference : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for wrappers whose disposal must delete the native reference.
  /// </summary>
  protected bool swigCMemOwn;

  internal LocalizedStringReference(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LocalizedStringReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(LocalizedStringReference obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // Because the flag was just cleared, this Dispose only zeroes the handle, and the saved
      // pointer is returned still valid.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~LocalizedStringReference() {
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
          // This wrapper and MemoryObjectDescriptor call avdeccEntityModelPINVOKE, while the
          // locale and memory object node wrappers call avdeccPINVOKE.
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_LocalizedStringReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// There are three native creation paths: empty, from one ushort value, or from an offset and a
  /// byte index; each result is owned by the new wrapper.
  /// </summary>
  public LocalizedStringReference() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_LocalizedStringReference__SWIG_0(), true) {
  }

  public LocalizedStringReference(ushort value) : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_LocalizedStringReference__SWIG_1(value), true) {
  }

  public LocalizedStringReference(ushort offset, byte index) : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_LocalizedStringReference__SWIG_2(offset, index), true) {
  }

  public void setValue(ushort value) {
    avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_setValue(swigCPtr, value);
  }

  public ushort getValue() {
    return avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_getValue(swigCPtr);
  }

  public ushort getGlobalOffset() {
    return avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_getGlobalOffset(swigCPtr);
  }

  public void setOffsetIndex(ushort offset, byte index) {
    avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_setOffsetIndex(swigCPtr, offset, index);
  }

  public OffsetIndex getOffsetIndex() {
    // Unlike the property getters elsewhere, this builds an OffsetIndex with ownership true, so
    // the caller is responsible for disposing it or leaving it to the finalizer.
    return new OffsetIndex(avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_getOffsetIndex(swigCPtr), true);
  }

  public bool isValid() {
    return avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_isValid(swigCPtr);
  }

  public static LocalizedStringReference getNullLocalizedStringReference() {
    // Each call returns a new managed wrapper that owns whatever pointer native code returns.
    return new LocalizedStringReference(avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_getNullLocalizedStringReference(), true);
  }

  public LocalizedStringReference(LocalizedStringReference arg0) : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_LocalizedStringReference__SWIG_3(LocalizedStringReference.getCPtr(arg0)), true) {
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload takes a LocalizedStringReference and does not override Object.Equals, so code
  /// that calls Object.Equals, including default collection comparers, still compares references.
  /// </summary>
  public bool Equals(LocalizedStringReference other) {
    // A null other reaches native code as a zero handle through getCPtr.
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_Equals(swigCPtr, LocalizedStringReference.getCPtr(other));
    // The check follows the call, so a native error surfaces as an exception instead of the
    // returned bool.
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
