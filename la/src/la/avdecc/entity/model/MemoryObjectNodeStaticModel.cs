/*
 * Wraps the native static part of a memory object node: localized description, object type, target
 * descriptor type and index, start address and maximum length. It carries the fields of
 * MemoryObjectDescriptor except the object name and current length, which sit in
 * MemoryObjectNodeDynamicModel, and it calls avdeccPINVOKE rather than avdeccEntityModelPINVOKE.
 * Enum properties convert through ushort, object properties wrap native pointers without
 * ownership, and the public constructors create an owned native object that is released through
 * Dispose(bool).
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class MemoryObjectNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// False for wrappers obtained from MemoryObjectNodeModels.staticModel, so disposing those never
  /// deletes the native model.
  /// </summary>
  protected bool swigCMemOwn;

  internal MemoryObjectNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MemoryObjectNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(MemoryObjectNodeStaticModel obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Ownership is dropped before Dispose, so the handle is zeroed here but the native model is
      // not deleted.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~MemoryObjectNodeStaticModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before deleting keeps a repeated disposal from deleting the same
        // native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_MemoryObjectNodeStaticModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_localizedDescription_get(swigCPtr);
      // The description wrapper is built with ownership false; a zero pointer gives null instead.
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  public MemoryObjectType memoryObjectType {
    set {
      // Any MemoryObjectType value is sent as its ushort number, whether or not it names a member.
      avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_memoryObjectType_set(swigCPtr, (ushort)value);
    } 
    get {
      // The ushort from native code is cast without a check, so unknown numbers come back as
      // unnamed enum values.
      return (MemoryObjectType)avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_memoryObjectType_get(swigCPtr);
    } 
  }

  public DescriptorType targetDescriptorType {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorType_set(swigCPtr, (ushort)value);
    } 
    get {
      // As with memoryObjectType, any ushort becomes a DescriptorType, named member or not.
      return (DescriptorType)avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorType_get(swigCPtr);
    } 
  }

  public ushort targetDescriptorIndex {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorIndex_get(swigCPtr);
    } 
  }

  public ulong startAddress {
    set {
      // startAddress and maximumLength pass straight through as ulong, with no managed-side check
      // between them.
      avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_startAddress_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_startAddress_get(swigCPtr);
    } 
  }

  public ulong maximumLength {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_maximumLength_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeStaticModel_maximumLength_get(swigCPtr);
    } 
  }

  public MemoryObjectNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_MemoryObjectNodeStaticModel__SWIG_0(), true) {
  }

  public MemoryObjectNodeStaticModel(MemoryObjectNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_MemoryObjectNodeStaticModel__SWIG_1(MemoryObjectNodeStaticModel.getCPtr(other)), true) {
    // Any exception the native copy left pending is rethrown here, after the new wrapper already
    // holds the returned pointer.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
