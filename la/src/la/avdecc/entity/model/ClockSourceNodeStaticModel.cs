/*
 * Wraps a native static clock-source model: its localized description, its clock source type, and
 * the descriptor type and index of its location. Every property reads or writes through the handle
 * in swigCPtr; the wrapper itself stores nothing but that handle and the ownership flag. Objects
 * made by the public constructors own their native memory and free it in Dispose or the finalizer.
 * Wrappers built from a handle passed in with cMemoryOwn false never free it.
 */
namespace la.avdecc.entity.model
{

using System;
using System.Runtime.InteropServices;

public class ClockSourceNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ClockSourceNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClockSourceNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ClockSourceNodeStaticModel obj) {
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

  ~ClockSourceNodeStaticModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks the instance so concurrent Dispose calls delete at most once. The handle is reset to
  /// zero whether or not it was owned, so a later call finds nothing to do.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_ClockSourceNodeStaticModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeStaticModel_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeStaticModel_localizedDescription_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  public ClockSourceType clockSourceType {
    set {
      // Enum values cross the call as ushort. The getter casts back without checking, so a value
      // that matches no named ClockSourceType member is returned as is.
      avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceType_set(swigCPtr, (ushort)value);
    } 
    get {
      return (ClockSourceType)avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceType_get(swigCPtr);
    } 
  }

  public DescriptorType clockSourceLocationType {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceLocationType_set(swigCPtr, (ushort)value);
    } 
    get {
      return (DescriptorType)avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceLocationType_get(swigCPtr);
    } 
  }

  public ushort clockSourceLocationIndex {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceLocationIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceLocationIndex_get(swigCPtr);
    } 
  }

  public ClockSourceNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockSourceNodeStaticModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor: passes other's handle, or a zero handle when other is null, to the native
  /// copy call and owns the result. An exception recorded as pending during that call is retrieved
  /// and thrown here.
  /// </summary>
  public ClockSourceNodeStaticModel(ClockSourceNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockSourceNodeStaticModel__SWIG_1(ClockSourceNodeStaticModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
