/*
 * Wraps the native stream-input dynamic model, which adds connection info and optional counters to
 * the common stream dynamic model. The constructor hands an upcast pointer to the base wrapper and
 * keeps the derived pointer for itself. Both wrappers share the base's ownership flag. Disposal
 * deletes through the derived pointer first and then lets the base zero its own handle without
 * deleting again. Optional native counters are exchanged through wrapper optionals that map to and
 * from null.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class StreamInputNodeDynamicModel : StreamNodeDynamicModel {
  /// <summary>
  /// This pointer has the derived native type. The base wrapper holds the upcast form of the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;

  internal StreamInputNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) : base(avdeccPINVOKE.la_avdecc_entity_model_StreamInputNodeDynamicModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamInputNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hides the base version so that the returned handle is the derived pointer and not the upcast
  /// one.
  /// </summary>
  internal static new HandleRef swigRelease(StreamInputNodeDynamicModel obj) {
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

  /// <summary>
  /// Order matters here. For an owned object, this code deletes through the derived pointer and
  /// clears the shared swigCMemOwn. base.Dispose then finds the flag false and only zeroes its own
  /// handle, so the object is deleted once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StreamInputNodeDynamicModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public StreamInputConnectionInfo connectionInfo {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamInputNodeDynamicModel_connectionInfo_set(swigCPtr, StreamInputConnectionInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamInputNodeDynamicModel_connectionInfo_get(swigCPtr);
      // The wrapper is non-owning, so disposing the returned connection info does not free native
      // memory.
      return (cPtr == IntPtr.Zero) ? null : new StreamInputConnectionInfo(cPtr, false);
    } 
  }

  public StreamInputCounters counters {
    set {
      // A null value is sent as an empty optional rather than as a zero handle.
      OptStreamInputCounters temp_value = (value != null)? new OptStreamInputCounters(value) : new OptStreamInputCounters();
      avdeccPINVOKE.la_avdecc_entity_model_StreamInputNodeDynamicModel_counters_set(swigCPtr, OptStreamInputCounters.getCPtr(temp_value));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The returned optional is wrapped without ownership. An empty optional yields null;
      // otherwise its contained value is returned.
      OptStreamInputCounters ret = new OptStreamInputCounters(avdeccPINVOKE.la_avdecc_entity_model_StreamInputNodeDynamicModel_counters_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      return ret.has_value() ? ret.value() : null;
    } 
  }

  public StreamInputNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamInputNodeDynamicModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Any exception that the native copy recorded is rethrown once the handle and ownership are
  /// already set.
  /// </summary>
  public StreamInputNodeDynamicModel(StreamInputNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamInputNodeDynamicModel__SWIG_1(StreamInputNodeDynamicModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
