/*
 * Wraps a native record holding a gPTP grandmaster identifier, a propagation delay, a gPTP domain
 * number, flags and a vector of MSRP mappings. It uses the same ownership scheme as the other
 * wrappers but calls through avdeccEntityModelPINVOKE instead of avdeccPINVOKE. Equals compares
 * two records on the native side.
 */
namespace la {
namespace avdecc {
namespace entity {
namespace model {

using System;
using System.Runtime.InteropServices;

public class AvbInfo : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AvbInfo(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(AvbInfo obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(AvbInfo obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  ~AvbInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes through avdeccEntityModelPINVOKE, and only when this wrapper owns the record; a second
  /// call finds a zero handle and returns.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_AvbInfo(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each read returns a new non-owning wrapper over the identifier held by this record.
  /// </summary>
  public UniqueIdentifier gptpGrandmasterID {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_gptpGrandmasterID_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_gptpGrandmasterID_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
    } 
  }

  /// <summary>
  /// The uint and byte fields are read and written straight through to native memory, with no range
  /// check beyond the C# type.
  /// </summary>
  public uint propagationDelay {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_propagationDelay_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_propagationDelay_get(swigCPtr);
    } 
  }

  public byte gptpDomainNumber {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_gptpDomainNumber_set(swigCPtr, value);
    } 
    get {
      return avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_gptpDomainNumber_get(swigCPtr);
    } 
  }

  public AvbInfoFlags flags {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_flags_set(swigCPtr, AvbInfoFlags.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_flags_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new AvbInfoFlags(cPtr, false);
    } 
  }

  /// <summary>
  /// The setter passes the vector's handle, or a zero handle for null; the getter wraps the result
  /// without ownership.
  /// </summary>
  public MsrpMappingVector mappings {
    set {
      avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_mappings_set(swigCPtr, MsrpMappingVector.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_mappings_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new MsrpMappingVector(cPtr, false);
    } 
  }

  public AvbInfo() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AvbInfo__SWIG_0(), true) {
  }

  public AvbInfo(AvbInfo other) : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AvbInfo__SWIG_1(AvbInfo.getCPtr(other)), true) {
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads Object.Equals rather than overriding it, and the class does not implement
  /// IEquatable. So Equals(object), the == operator and default collection comparers still use
  /// reference identity, and only calls typed as AvbInfo reach the native comparison. A null other
  /// is passed as a zero handle.
  /// </summary>
  public bool Equals(AvbInfo other) {
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_Equals(swigCPtr, AvbInfo.getCPtr(other));
    // The result is stored first, but a pending native exception is checked before returning, so
    // an error raised during the comparison throws instead of yielding a value.
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
}
}
}
