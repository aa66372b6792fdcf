/*
 * Exposes a native clock source descriptor through avdeccEntityModelPINVOKE: name, description,
 * flags, type, identifier, and where the source is located. Class-typed getters return wrappers
 * built with ownership false, which stay valid only while this descriptor lives. Enum-typed
 * properties travel to native code as ushort and are cast back on read. Value-typed fields are
 * copied across on each call. The public parameterless constructor is the only way shown to create
 * an owning instance.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model;

public class ClockSourceDescriptor : IDisposable {
  /// <summary>
  /// Zeroed by Dispose. Property access after that sends a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ClockSourceDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClockSourceDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ClockSourceDescriptor obj) {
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

  ~ClockSourceDescriptor() {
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
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_ClockSourceDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each read creates a new borrowing wrapper. Disposing it does not free this descriptor's name.
  /// </summary>
  public AvdeccFixedString objectName {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_objectName_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_localizedDescription_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  /// <summary>
  /// Null is returned only when native code returns a zero pointer. Otherwise the flags object is
  /// borrowed from this descriptor.
  /// </summary>
  public ClockSourceFlags clockSourceFlags {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_clockSourceFlags_set(swigCPtr, ClockSourceFlags.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_clockSourceFlags_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ClockSourceFlags(cPtr, false);
    } 
  }

  public ClockSourceType clockSourceType {
    set {
      // The enum is sent as its underlying ushort, so any numeric value, named or not, is passed
      // through unchanged.
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_clockSourceType_set(swigCPtr, (ushort)value);
    } 
    get {
      // Casting a ushort to an enum never throws. A stored number with no named member comes back
      // as that raw numeric value.
      ClockSourceType ret = (ClockSourceType)avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_clockSourceType_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The identifier wrapper is borrowed. Changes made through it act on this descriptor's native
  /// field.
  /// </summary>
  public UniqueIdentifier clockSourceIdentifier {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_clockSourceIdentifier_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_clockSourceIdentifier_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
    } 
  }

  public DescriptorType clockSourceLocationType {
    set {
      // Like clockSourceType, this is sent as a raw ushort. It pairs with clockSourceLocationIndex
      // to name the location.
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationType_set(swigCPtr, (ushort)value);
    } 
    get {
      DescriptorType ret = (DescriptorType)avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationType_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Copied by value both ways, so reading gives a snapshot.
  /// </summary>
  public ushort clockSourceLocationIndex {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationIndex_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationIndex_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Owning instance. The native descriptor is deleted on Dispose or finalization.
  /// </summary>
  public ClockSourceDescriptor() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_ClockSourceDescriptor(), true) {
  }
}
