/*
 * Holds a handle to a native stream record and forwards every property read and write to
 * avdeccPINVOKE entry points. The public constructors allocate a native instance that the wrapper
 * owns. The internal constructor may instead borrow a pointer that is owned elsewhere. The
 * ownership flag decides whether Dispose or the finalizer deletes the native instance, and
 * swigRelease hands that ownership to the caller. Nine properties pass through Opt wrappers:
 * setters wrap the value, using an empty wrapper for null, and getters turn an empty wrapper back
 * into null.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class StreamDynamicInfo : System.IDisposable {
  /// <summary>
  /// Native pointer paired with this object; HandleRef keeps the wrapper from being collected while
  /// a native call that uses it is running. It is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native instance; false for borrowed pointers and after
  /// release or disposal.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; with cMemoryOwn false the instance belongs to someone else
  /// and is never deleted here.
  /// </summary>
  internal StreamDynamicInfo(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to pass to native calls; a null wrapper maps to a zero handle instead of
  /// throwing, so the native side receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(StreamDynamicInfo obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives ownership of the native instance to the caller. The flag is cleared before Dispose, so
  /// Dispose only zeroes this wrapper's handle without deleting anything. The saved handle still
  /// points at the live native object.
  /// </summary>
  internal static HandleRef swigRelease(StreamDynamicInfo obj) {
    if (obj != null) {
      // A borrowed instance cannot be handed on, so this throws ApplicationException and leaves
      // the wrapper untouched.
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

  /// <summary>
  /// Finalizer path: frees the native instance if it is still owned and has not already been
  /// disposed.
  /// </summary>
  ~StreamDynamicInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After explicit disposal the finalizer would have nothing left to do, so it is skipped.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on this serialises disposal calls so the native delete runs at most once; the
    // zero-handle check makes repeat calls no-ops.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StreamDynamicInfo(swigCPtr);
        }
        // Zeroed whether or not the instance was owned, so a disposed wrapper no longer refers to
        // native memory.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The plain flags are read from and written to the native instance on every access; nothing is
  /// cached on the managed side.
  /// </summary>
  public bool isClassB {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_isClassB_set(swigCPtr, value);
    } 
    get {
      bool ret = avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_isClassB_get(swigCPtr);
      return ret;
    } 
  }

  public bool hasSavedState {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_hasSavedState_set(swigCPtr, value);
    } 
    get {
      bool ret = avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_hasSavedState_get(swigCPtr);
      return ret;
    } 
  }

  public bool doesSupportEncrypted {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_doesSupportEncrypted_set(swigCPtr, value);
    } 
    get {
      bool ret = avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_doesSupportEncrypted_get(swigCPtr);
      return ret;
    } 
  }

  public bool arePdusEncrypted {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_arePdusEncrypted_set(swigCPtr, value);
    } 
    get {
      bool ret = avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_arePdusEncrypted_get(swigCPtr);
      return ret;
    } 
  }

  public bool hasTalkerFailed {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_hasTalkerFailed_set(swigCPtr, value);
    } 
    get {
      bool ret = avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_hasTalkerFailed_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The getter returns a non-owning wrapper around the flags stored inside the native instance, or
  /// null for a zero pointer, so disposing it deletes nothing. The setter passes the given object's
  /// handle, or a zero handle for null.
  /// </summary>
  public StreamInfoFlags _streamInfoFlags {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo__streamInfoFlags_set(swigCPtr, StreamInfoFlags.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo__streamInfoFlags_get(swigCPtr);
      StreamInfoFlags ret = (cPtr == global::System.IntPtr.Zero) ? null : new StreamInfoFlags(cPtr, false);
      return ret;
    } 
  }

  public UniqueIdentifier streamID {
    set {
      // Null becomes an empty OptUniqueIdentifier, so assigning null clears the native field
      // instead of being rejected.
      OptUniqueIdentifier temp = value != null ? new OptUniqueIdentifier(value) : new OptUniqueIdentifier();
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_streamID_set(swigCPtr, OptUniqueIdentifier.getCPtr(temp));
      // Errors raised during the native call are held as a pending exception and rethrown here,
      // after the call returns.
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_streamID_get(swigCPtr);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      // The returned pointer is wrapped without ownership; an empty optional yields null,
      // otherwise the contained identifier.
      OptUniqueIdentifier tempOpt = new OptUniqueIdentifier(cPtr, false);
      UniqueIdentifier ret = !tempOpt.has_value() ? null : tempOpt.value();
      return ret;
    } 
  }

  public uint? msrpAccumulatedLatency {
    set {
      // Example: setting 250 builds OptUInt32(250), while setting null builds an empty OptUInt32.
      // The ?? default fallback is never reached because value is already known to be non-null.
      OptUInt32 temp = (value != null) ? new OptUInt32(value ?? default(uint)) : new OptUInt32();
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_msrpAccumulatedLatency_set(swigCPtr, OptUInt32.getCPtr(temp));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptUInt32 ret = new OptUInt32(avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_msrpAccumulatedLatency_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      // An empty optional maps to a null uint? rather than zero, so callers can tell an unset
      // latency from a latency of 0.
      return ret.has_value() ? new uint?(ret.value()) : new uint?();
    } 
  }

  public MacAddress streamDestMac {
    set {
      OptMacAddress temp = value != null ? new OptMacAddress(value) : new OptMacAddress();
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_streamDestMac_set(swigCPtr, OptMacAddress.getCPtr(temp));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_streamDestMac_get(swigCPtr);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      OptMacAddress tempOpt = new OptMacAddress(cPtr, false);
      MacAddress ret = !tempOpt.has_value() ? null : tempOpt.value();
      return ret;
    } 
  }

  public MsrpFailureCode? msrpFailureCode {
    set {
      // Same optional mapping as the numeric fields: null clears the native value, and anything
      // else is stored inside OptMsrpFailureCode.
      OptMsrpFailureCode temp = (value != null) ? new OptMsrpFailureCode(value ?? default(MsrpFailureCode)) : new OptMsrpFailureCode();
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_msrpFailureCode_set(swigCPtr, OptMsrpFailureCode.getCPtr(temp));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptMsrpFailureCode ret = new OptMsrpFailureCode(avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_msrpFailureCode_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      return ret.has_value() ? new MsrpFailureCode?(ret.value()) : new MsrpFailureCode?();
    } 
  }

  public ulong? msrpFailureBridgeID {
    set {
      // Example: 0 is stored as a present value of 0 and reads back as 0, which is distinct from
      // null, which reads back as null.
      OptUInt64 temp = (value != null) ? new OptUInt64(value ?? default(ulong)) : new OptUInt64();
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_msrpFailureBridgeID_set(swigCPtr, OptUInt64.getCPtr(temp));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptUInt64 ret = new OptUInt64(avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_msrpFailureBridgeID_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      return ret.has_value() ? new ulong?(ret.value()) : new ulong?();
    } 
  }

  public ushort? streamVlanID {
    set {
      // Example: 2 is stored as OptUInt16(2) and reads back as 2; null is stored as an empty
      // optional and reads back as null.
      OptUInt16 temp = (value != null) ? new OptUInt16(value ?? default(ushort)) : new OptUInt16();
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_streamVlanID_set(swigCPtr, OptUInt16.getCPtr(temp));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptUInt16 ret = new OptUInt16(avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_streamVlanID_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      return ret.has_value() ? new ushort?(ret.value()) : new ushort?();
    } 
  }

  public StreamInfoFlagsEx streamInfoFlagsEx {
    set {
      OptStreamInfoFlagsEx temp = value != null ? new OptStreamInfoFlagsEx(value) : new OptStreamInfoFlagsEx();
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_streamInfoFlagsEx_set(swigCPtr, OptStreamInfoFlagsEx.getCPtr(temp));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_streamInfoFlagsEx_get(swigCPtr);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      // As with streamID, the optional is borrowed rather than owned, and an empty one produces
      // null.
      OptStreamInfoFlagsEx tempOpt = new OptStreamInfoFlagsEx(cPtr, false);
      StreamInfoFlagsEx ret = !tempOpt.has_value() ? null : tempOpt.value();
      return ret;
    } 
  }

  public ProbingStatus? probingStatus {
    set {
      // Null clears the probing status on the native side; any other value is stored as present.
      OptProbingStatus temp = (value != null) ? new OptProbingStatus(value ?? default(ProbingStatus)) : new OptProbingStatus();
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_probingStatus_set(swigCPtr, OptProbingStatus.getCPtr(temp));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptProbingStatus ret = new OptProbingStatus(avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_probingStatus_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      return ret.has_value() ? new ProbingStatus?(ret.value()) : new ProbingStatus?();
    } 
  }

  public la.avdecc.protocol.AcmpStatus acmpStatus {
    set {
      OptAcmpStatus temp = value != null ? new OptAcmpStatus(value) : new OptAcmpStatus();
      avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_acmpStatus_set(swigCPtr, OptAcmpStatus.getCPtr(temp));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_acmpStatus_get(swigCPtr);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      // An empty ACMP status optional reads as null rather than as any status value.
      OptAcmpStatus tempOpt = new OptAcmpStatus(cPtr, false);
      la.avdecc.protocol.AcmpStatus ret = !tempOpt.has_value() ? null : tempOpt.value();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native instance that this wrapper owns and deletes on disposal.
  /// </summary>
  public StreamDynamicInfo() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamDynamicInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the other object's native data into a new owned instance. A null argument is sent as a
  /// zero handle, and any pending native exception is rethrown after construction.
  /// </summary>
  public StreamDynamicInfo(StreamDynamicInfo other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamDynamicInfo__SWIG_1(StreamDynamicInfo.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Equals(StreamDynamicInfo other) {
    // Equality is decided by the native side, not by managed reference; a null argument is sent as
    // a zero handle.
    bool ret = avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_Equals(swigCPtr, StreamDynamicInfo.getCPtr(other));
    // A pending native exception takes precedence over the computed result.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
