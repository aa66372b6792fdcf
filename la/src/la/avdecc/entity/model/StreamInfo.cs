/*
 * Wraps a native stream record and forwards every property access to avdeccEntityModelPINVOKE.
 * Unlike StreamDynamicInfo, eight of its eleven fields are plain. Numbers and the failure code
 * pass by value, while flags, format, stream ID and destination MAC come back as non-owning
 * wrappers of storage inside the native instance. Only the extended flags, probing status and ACMP
 * status go through Opt wrappers, where null means absent. Construction, copying, disposal and
 * ownership transfer follow the same handle-and-flag scheme as the other wrappers in this
 * namespace.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class StreamInfo : System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for instances this wrapper allocated or was told to own; it decides whether disposal
  /// deletes native memory.
  /// </summary>
  protected bool swigCMemOwn;

  internal StreamInfo(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamInfo obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives ownership to the caller by clearing the flag before disposing, so the returned handle
  /// stays valid; borrowed instances throw.
  /// </summary>
  internal static HandleRef swigRelease(StreamInfo obj) {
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

  ~StreamInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native instance only when owned, then zeroes the handle so repeat calls and the
  /// finalizer do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_StreamInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public StreamInfoFlags streamInfoFlags {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamInfoFlags_set(swigCPtr, StreamInfoFlags.getCPtr(value));
    } 
    get {
      // The getter returns a non-owning view of the flags inside the native record, or null for a
      // zero pointer. The setter sends the value's handle, or a zero handle for null.
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamInfoFlags_get(swigCPtr);
      StreamInfoFlags ret = (cPtr == global::System.IntPtr.Zero) ? null : new StreamInfoFlags(cPtr, false);
      return ret;
    } 
  }

  public StreamFormat streamFormat {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamFormat_set(swigCPtr, StreamFormat.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamFormat_get(swigCPtr);
      // The same borrowing rule as streamInfoFlags applies: the returned StreamFormat is not
      // owned, so disposing it leaves this record intact.
      StreamFormat ret = (cPtr == global::System.IntPtr.Zero) ? null : new StreamFormat(cPtr, false);
      return ret;
    } 
  }

  public UniqueIdentifier streamID {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamID_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamID_get(swigCPtr);
      // Non-owning wrapper of the identifier held by the native record; unlike StreamDynamicInfo
      // there is no optional, so it cannot be set to absent.
      UniqueIdentifier ret = (cPtr == global::System.IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// A plain value here, unlike in StreamDynamicInfo, so there is no way to mark the latency as
  /// absent.
  /// </summary>
  public uint msrpAccumulatedLatency {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_msrpAccumulatedLatency_set(swigCPtr, value);
    } 
    get {
      uint ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_msrpAccumulatedLatency_get(swigCPtr);
      return ret;
    } 
  }

  public MacAddress streamDestMac {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamDestMac_set(swigCPtr, MacAddress.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamDestMac_get(swigCPtr);
      MacAddress ret = (cPtr == global::System.IntPtr.Zero) ? null : new MacAddress(cPtr, false);
      return ret;
    } 
  }

  public MsrpFailureCode msrpFailureCode {
    set {
      // The enum is passed to native code as a byte, and the getter casts the byte back to
      // MsrpFailureCode.
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_msrpFailureCode_set(swigCPtr, (byte)value);
    } 
    get {
      MsrpFailureCode ret = (MsrpFailureCode)avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_msrpFailureCode_get(swigCPtr);
      return ret;
    } 
  }

  public ulong msrpFailureBridgeID {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_msrpFailureBridgeID_set(swigCPtr, value);
    } 
    get {
      ulong ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_msrpFailureBridgeID_get(swigCPtr);
      return ret;
    } 
  }

  public ushort streamVlanID {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamVlanID_set(swigCPtr, value);
    } 
    get {
      ushort ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamVlanID_get(swigCPtr);
      return ret;
    } 
  }

  public StreamInfoFlagsEx streamInfoFlagsEx {
    set {
      // Null becomes an empty optional, clearing the native field; pending native exceptions are
      // rethrown before the setter returns.
      OptStreamInfoFlagsEx temp = value != null ? new OptStreamInfoFlagsEx(value) : new OptStreamInfoFlagsEx();
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamInfoFlagsEx_set(swigCPtr, OptStreamInfoFlagsEx.getCPtr(temp));
      if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_streamInfoFlagsEx_get(swigCPtr);
      if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
      // Wrapped without ownership; an empty optional reads as null.
      OptStreamInfoFlagsEx tempOpt = new OptStreamInfoFlagsEx(cPtr, false);
      StreamInfoFlagsEx ret = !tempOpt.has_value() ? null : tempOpt.value();
      return ret;
    } 
  }

  public ProbingStatus? probingStatus {
    set {
      OptProbingStatus temp = (value != null) ? new OptProbingStatus(value ?? default(ProbingStatus)) : new OptProbingStatus();
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_probingStatus_set(swigCPtr, OptProbingStatus.getCPtr(temp));
      if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptProbingStatus ret = new OptProbingStatus(avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_probingStatus_get(swigCPtr), false);
      if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
      // Example: a record with no probing status returns null, while one holding a status returns
      // it as a ProbingStatus?.
      return ret.has_value() ? new ProbingStatus?(ret.value()) : null;
    } 
  }

  public la.avdecc.protocol.AcmpStatus acmpStatus {
    set {
      OptAcmpStatus temp = value != null ? new OptAcmpStatus(value) : new OptAcmpStatus();
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_acmpStatus_set(swigCPtr, OptAcmpStatus.getCPtr(temp));
      if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_acmpStatus_get(swigCPtr);
      if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
      // An empty ACMP status optional reads as null rather than as any status value.
      OptAcmpStatus tempOpt = new OptAcmpStatus(cPtr, false);
      la.avdecc.protocol.AcmpStatus ret = !tempOpt.has_value() ? null : tempOpt.value();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates an owned native record with the native default values.
  /// </summary>
  public StreamInfo() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_StreamInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the other record into a new owned instance; a null argument is sent as a zero handle,
  /// and native errors are rethrown.
  /// </summary>
  public StreamInfo(StreamInfo other) : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_StreamInfo__SWIG_1(StreamInfo.getCPtr(other)), true) {
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Equals(StreamInfo other) {
    // Equality is decided natively; any pending native exception is rethrown instead of returning
    // a result.
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_Equals(swigCPtr, StreamInfo.getCPtr(other));
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
