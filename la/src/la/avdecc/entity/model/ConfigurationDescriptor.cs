/*
 * Wraps a native configuration descriptor with its object name, its localized description and a
 * map of descriptor counts, all reached through calls on avdeccEntityModelPINVOKE with the handle
 * in swigCPtr. The one public constructor creates an owned native object, which Dispose or the
 * finalizer deletes once. Getters return non-owning wrappers, so the strings and the map they
 * expose are never deleted through them.
 */
namespace la.avdecc.entity.model
{

using System;
using System.Runtime.InteropServices;

public class ConfigurationDescriptor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConfigurationDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConfigurationDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers the pointer out. A non-owning wrapper throws ApplicationException; an owning one
  /// clears its flag so that Dispose only zeroes the handle; null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(ConfigurationDescriptor obj) {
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

  ~ConfigurationDescriptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released, so the finalizer's extra Dispose(false) is skipped.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_ConfigurationDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AvdeccFixedString objectName {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ConfigurationDescriptor_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ConfigurationDescriptor_objectName_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ConfigurationDescriptor_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ConfigurationDescriptor_localizedDescription_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  public DescriptorCountMap descriptorCounts {
    set {
      // Passing null sends a zero handle, since getCPtr maps null to IntPtr.Zero.
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ConfigurationDescriptor_descriptorCounts_set(swigCPtr, DescriptorCountMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ConfigurationDescriptor_descriptorCounts_get(swigCPtr);
      // A zero pointer from the native getter becomes null rather than a wrapper around a zero
      // handle.
      return (cPtr == IntPtr.Zero) ? null : new DescriptorCountMap(cPtr, false);
    } 
  }

  public ConfigurationDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_ConfigurationDescriptor(), true) {
  }
}
}
