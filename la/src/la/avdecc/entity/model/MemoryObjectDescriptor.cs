/*
 * Wraps a native memory object descriptor and exposes its name, localized description, object
 * type, target descriptor type and index, start address, maximum length and length as properties
 * backed by avdeccEntityModelPINVOKE. Scalar properties pass values straight through. Enum
 * properties are cast to and from ushort at the native boundary. Object properties pass handles in
 * and wrap returned pointers without ownership. The default constructor is the only public one,
 * and the native descriptor it creates is owned by this wrapper and deleted when it is disposed.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class MemoryObjectDescriptor : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, disposal leaves the native descriptor alone and only drops the handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal MemoryObjectDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MemoryObjectDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(MemoryObjectDescriptor obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing ownership first makes the following Dispose skip the delete call, so the returned
      // handle still points at a live descriptor.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~MemoryObjectDescriptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this wrapper was already disposed or released, so the whole block is
      // skipped.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_MemoryObjectDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AvdeccFixedString objectName {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_objectName_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  public LocalizedStringReference localizedDescription {
    set {
      // A null value is sent as a zero handle because getCPtr maps null to IntPtr.Zero.
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_localizedDescription_get(swigCPtr);
      // The description wrapper does not own its pointer, so disposing it never deletes the native
      // reference.
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  public MemoryObjectType memoryObjectType {
    set {
      // The enum is cast to ushort, so any MemoryObjectType value, named or not, is sent as its
      // number.
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_memoryObjectType_set(swigCPtr, (ushort)value);
    } 
    get {
      // The raw ushort is cast back without a check, so a number with no named MemoryObjectType
      // member comes back as an unnamed enum value.
      return (MemoryObjectType)avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_memoryObjectType_get(swigCPtr);
    } 
  }

  public DescriptorType targetDescriptorType {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorType_set(swigCPtr, (ushort)value);
    } 
    get {
      // As with memoryObjectType, any ushort from native code becomes a DescriptorType, named
      // member or not.
      return (DescriptorType)avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorType_get(swigCPtr);
    } 
  }

  public ushort targetDescriptorIndex {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorIndex_get(swigCPtr);
    } 
  }

  public ulong startAddress {
    set {
      // The value goes to native code as is; nothing on the managed side checks it against length
      // or maximumLength.
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_startAddress_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_startAddress_get(swigCPtr);
    } 
  }

  public ulong maximumLength {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_maximumLength_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_maximumLength_get(swigCPtr);
    } 
  }

  public ulong length {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_length_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_MemoryObjectDescriptor_length_get(swigCPtr);
    } 
  }

  /// <summary>
  /// No copy constructor is provided here, unlike the node model wrappers; only a new, owned native
  /// descriptor can be created.
  /// </summary>
  public MemoryObjectDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_MemoryObjectDescriptor(), true) {
  }

}

}
