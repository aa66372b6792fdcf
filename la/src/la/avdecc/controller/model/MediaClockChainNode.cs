/*
 * Holds a native media clock chain entry: its type and status, the entity, clock domain and clock
 * source it refers to, and optional stream input and output indexes. Enum values cross the
 * boundary as integers, and optional indexes cross as an OptUInt16 wrapper. After the
 * optional-index calls, native errors are raised as managed exceptions. Unlike the node wrappers,
 * it has no base class, so it keeps its own ownership flag and finalizer.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class MediaClockChainNode : IDisposable {
  public MediaClockChainNode.Type type {
    set {
      // The enum is passed as its underlying int, so the managed and native enum values must stay
      // in step.
      avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_type_set(swigCPtr, (int)value);
    } 
    get {
      return (MediaClockChainNode.Type)avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_type_get(swigCPtr);
    } 
  }

  public MediaClockChainNode.Status status {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_status_set(swigCPtr, (int)value);
    } 
    get {
      return (MediaClockChainNode.Status)avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_status_get(swigCPtr);
    } 
  }

  public UniqueIdentifier entityID {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_entityID_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_entityID_get(swigCPtr);
      // The identifier is returned as a wrapper built without ownership over the native field.
      return (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
    } 
  }

  public ushort clockDomainIndex {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_clockDomainIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_clockDomainIndex_get(swigCPtr);
    } 
  }

  public ushort clockSourceIndex {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_clockSourceIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_clockSourceIndex_get(swigCPtr);
    } 
  }

  public ushort? streamInputIndex {
    set {
      // Null becomes an empty OptUInt16, and for example 5 becomes one holding 5, so the native
      // side can tell an absent index from index 0.
      OptUInt16 temp = value.HasValue ? new OptUInt16(value.Value) : new OptUInt16();
      avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_streamInputIndex_set(swigCPtr, OptUInt16.getCPtr(temp));
      // A native error recorded during the call is rethrown here as a managed exception.
      if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptUInt16 ret = new OptUInt16(avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_streamInputIndex_get(swigCPtr), false);
      if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
      // An empty result maps back to null; otherwise the stored index is unwrapped.
      return ret.has_value() ? ret.value() : (ushort? )null;
    } 
  }

  public ushort? streamOutputIndex {
    set {
      OptUInt16 temp = value.HasValue ? new OptUInt16(value.Value) : new OptUInt16();
      avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_streamOutputIndex_set(swigCPtr, OptUInt16.getCPtr(temp));
      if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptUInt16 ret = new OptUInt16(avdeccControllerPINVOKE.la_avdecc_controller_model_MediaClockChainNode_streamOutputIndex_get(swigCPtr), false);
      if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
      return ret.has_value() ? ret.value() : (ushort? )null;
    } 
  }

  internal MediaClockChainNode(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MediaClockChainNode obj) {
    if (obj != null) return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef swigRelease(MediaClockChainNode obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// The finalizer still deletes an owned native object if Dispose was never called.
  /// </summary>
  ~MediaClockChainNode() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag does not change the work done: both paths release the native object the
  /// same way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_MediaClockChainNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Tracks whether this wrapper must delete the native object; it is cleared when ownership is
  /// released or the object is deleted.
  /// </summary>
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  public MediaClockChainNode() : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_MediaClockChainNode(), true) {
  }

  public enum Type {
    Undefined,
    Internal,
    External,
    StreamInput
  }


  public enum Status {
    Active,
    Recursive,
    StreamNotConnected,
    EntityOffline,
    /// <summary>
    /// Numbering restarts here at 97, so AemError is 98 and InternalError is 99, while the earlier
    /// members run from 0 to 3.
    /// </summary>
    UnsupportedClockSource = 97,
    AemError,
    InternalError
  }


}

}
