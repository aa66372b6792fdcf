/*
 * Wraps a native pairing of an entity identifier with a 16-bit stream index. Every read and write
 * is forwarded to avdeccEntityModelPINVOKE, and ownership and disposal follow the same
 * handle-and-flag rules as the other wrappers in this namespace.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class StreamIdentification : System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StreamIdentification(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamIdentification obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller and leaves this wrapper disposed; borrowed instances cannot be
  /// released and throw.
  /// </summary>
  internal static HandleRef swigRelease(StreamIdentification obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  ~StreamIdentification() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native instance only when owned, then zeroes the handle so later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_StreamIdentification(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public UniqueIdentifier entityID {
    set {
      // A null value is sent as a zero handle.
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamIdentification_entityID_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      // The identifier is wrapped without taking ownership, so disposing the returned object frees
      // nothing; a zero pointer gives null.
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamIdentification_entityID_get(swigCPtr);
      UniqueIdentifier ret = (cPtr == global::System.IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Stored as an unsigned 16-bit value, so indexes range from 0 to 65535.
  /// </summary>
  public ushort streamIndex {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamIdentification_streamIndex_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamIdentification_streamIndex_get(swigCPtr);
      return ret;
    } 
  }

  public bool Equals(StreamIdentification other) {
    // Equality is decided natively; a null argument is sent as a zero handle and any pending
    // native exception is rethrown.
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamIdentification_Equals(swigCPtr, StreamIdentification.getCPtr(other));
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native instance that this wrapper owns.
  /// </summary>
  public StreamIdentification() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_StreamIdentification(), true) {
  }

}

}
