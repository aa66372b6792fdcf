/*
 * Exposes a native clock domain descriptor: its object name, localized description, current clock
 * source index and list of clock sources. Getters for class-typed fields return wrappers built
 * with ownership false, which point into this descriptor's native memory. Such a wrapper stays
 * usable only while this descriptor is alive and undisposed. Setters pass the value's handle to
 * native code, and null values go through as zero handles. Only the public parameterless
 * constructor creates an owning instance.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model;

public class ClockDomainDescriptor : IDisposable {
  /// <summary>
  /// Zeroed by Dispose. After that, every property call passes a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ClockDomainDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClockDomainDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ClockDomainDescriptor obj) {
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

  ~ClockDomainDescriptor() {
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
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_ClockDomainDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each get builds a fresh borrowing wrapper. Disposing it does not free the name, which belongs
  /// to this descriptor.
  /// </summary>
  public AvdeccFixedString objectName {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockDomainDescriptor_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockDomainDescriptor_objectName_get(swigCPtr);
      // Null is returned only when native code hands back a zero pointer.
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockDomainDescriptor_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockDomainDescriptor_localizedDescription_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  /// <summary>
  /// A plain ushort is passed by value both ways, so no wrapper or ownership is involved.
  /// </summary>
  public ushort clockSourceIndex {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockDomainDescriptor_clockSourceIndex_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockDomainDescriptor_clockSourceIndex_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Returns a borrowed view of the native vector. Changes made through it act on this descriptor's
  /// storage.
  /// </summary>
  public DescriptorVector clockSources {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockDomainDescriptor_clockSources_set(swigCPtr, DescriptorVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockDomainDescriptor_clockSources_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new DescriptorVector(cPtr, false);
    } 
  }

  /// <summary>
  /// The only public constructor here. The created native descriptor is owned and is deleted on
  /// Dispose or finalization.
  /// </summary>
  public ClockDomainDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_ClockDomainDescriptor(), true) {
  }
}
