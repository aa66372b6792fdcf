/*
 * Exposes the changeable state of a native clock domain node: object name, selected clock source
 * index and optional counters. All calls go through avdeccPINVOKE. Name getters return borrowing
 * wrappers tied to this object's native memory. The counters property maps a managed null to an
 * empty native optional and back. The copy constructor and the counters accessors check the
 * pending-exception slot after their native call.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model;

public class ClockDomainNodeDynamicModel : IDisposable {
  /// <summary>
  /// Set to a zero handle once disposed. Later calls then send a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ClockDomainNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClockDomainNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ClockDomainNodeDynamicModel obj) {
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

  ~ClockDomainNodeDynamicModel() {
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
          avdeccPINVOKE.delete_la_avdecc_entity_model_ClockDomainNodeDynamicModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns a non-owning view of the name. Disposing that view leaves the name in place.
  /// </summary>
  public AvdeccFixedString objectName {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeDynamicModel_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeDynamicModel_objectName_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  /// <summary>
  /// Passed by value, so reading it gives a snapshot, not a live view.
  /// </summary>
  public ushort clockSourceIndex {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeDynamicModel_clockSourceIndex_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeDynamicModel_clockSourceIndex_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Null is represented on the native side as an optional with no value rather than as a null
  /// pointer.
  /// </summary>
  public ClockDomainCounters counters {
    set {
      // A non-null value is wrapped in a filled OptClockDomainCounters, and null becomes an empty
      // one. The temporary is left to the finalizer.
      OptClockDomainCounters tmpValue = (value != null) ? new OptClockDomainCounters(value) : new OptClockDomainCounters();
      avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeDynamicModel_counters_set(swigCPtr, OptClockDomainCounters.getCPtr(tmpValue));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The returned pointer is wrapped as non-owning, so disposing tmpValue would not free the
      // stored optional.
      OptClockDomainCounters tmpValue = new OptClockDomainCounters(avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeDynamicModel_counters_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      // An empty optional maps back to null, so reading after setting null yields null.
      return tmpValue.has_value() ? tmpValue.value() : null;
    } 
  }

  /// <summary>
  /// Creates an owning native model. It is deleted on Dispose or finalization.
  /// </summary>
  public ClockDomainNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockDomainNodeDynamicModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds an owning native copy of other. A null other is passed as a zero handle, and a native
  /// error is rethrown after the wrapper exists.
  /// </summary>
  public ClockDomainNodeDynamicModel(ClockDomainNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockDomainNodeDynamicModel__SWIG_1(ClockDomainNodeDynamicModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }
}
