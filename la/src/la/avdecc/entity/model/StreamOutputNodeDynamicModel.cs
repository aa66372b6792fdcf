/*
 * Wraps the native stream-output dynamic model, which adds a set of connections and optional
 * counters to the common stream dynamic model. The constructor gives the base wrapper an upcast
 * pointer and keeps the derived pointer, while the base's ownership flag is shared. Disposal
 * deletes through the derived pointer first and then lets the base zero its own handle without a
 * second delete. Counters cross as wrapper optionals, with null standing for an empty optional.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class StreamOutputNodeDynamicModel : StreamNodeDynamicModel {
  /// <summary>
  /// This pointer has the derived native type. The base holds the upcast form of the same object.
  /// </summary>
  private HandleRef swigCPtr;

  internal StreamOutputNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) : base(avdeccPINVOKE.la_avdecc_entity_model_StreamOutputNodeDynamicModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamOutputNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hides the base version so that the caller receives the derived pointer.
  /// </summary>
  internal static new HandleRef swigRelease(StreamOutputNodeDynamicModel obj) {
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
  /// For an owned object, this code deletes through the derived pointer and clears the shared
  /// swigCMemOwn. base.Dispose then only zeroes the upcast handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StreamOutputNodeDynamicModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public StreamIdentificationSet connections {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamOutputNodeDynamicModel_connections_set(swigCPtr, StreamIdentificationSet.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamOutputNodeDynamicModel_connections_get(swigCPtr);
      // The set wrapper is non-owning; a zero pointer yields null.
      return (cPtr == IntPtr.Zero) ? null : new StreamIdentificationSet(cPtr, false);
    } 
  }

  public StreamOutputCounters counters {
    set {
      // A null value is sent as an empty optional rather than as a zero handle.
      OptStreamOutputCounters temp_value = (value != null)? new OptStreamOutputCounters(value) : new OptStreamOutputCounters();
      avdeccPINVOKE.la_avdecc_entity_model_StreamOutputNodeDynamicModel_counters_set(swigCPtr, OptStreamOutputCounters.getCPtr(temp_value));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptStreamOutputCounters ret = new OptStreamOutputCounters(avdeccPINVOKE.la_avdecc_entity_model_StreamOutputNodeDynamicModel_counters_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      // The optional is wrapped without ownership. An empty optional yields null; otherwise its
      // value is returned.
      return ret.has_value() ? ret.value() : null;
    } 
  }

  public StreamOutputNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamOutputNodeDynamicModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Any exception the native copy recorded is rethrown once the handle and ownership are already
  /// stored.
  /// </summary>
  public StreamOutputNodeDynamicModel(StreamOutputNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamOutputNodeDynamicModel__SWIG_1(StreamOutputNodeDynamicModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
