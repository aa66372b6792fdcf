/*
 * Wraps the native dynamic state shared by stream nodes: object name, stream format, running flag
 * and dynamic info. The input and output dynamic wrappers derive from it, pass it an upcast
 * pointer and share its protected ownership flag. Their Dispose overrides call this class's
 * Dispose last. Plain object properties return non-owning wrappers. The running flag and the
 * dynamic info are optional on the native side and appear here as nullable or null values. The
 * finalizer and Dispose both go through the virtual Dispose(bool), so a derived wrapper's cleanup
 * runs first.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class StreamNodeDynamicModel : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This flag is protected so that derived wrappers can clear it after deleting through their own
  /// pointer. That stops this class from deleting the same object a second time.
  /// </summary>
  protected bool swigCMemOwn;

  internal StreamNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(StreamNodeDynamicModel obj) {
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
  /// Calls the virtual Dispose, so the override of a derived wrapper also runs on finalization.
  /// </summary>
  ~StreamNodeDynamicModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// When a derived override reaches this method, the ownership flag is already false, so only this
  /// handle is zeroed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StreamNodeDynamicModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AvdeccFixedString objectName {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeDynamicModel_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamNodeDynamicModel_objectName_get(swigCPtr);
      // The returned wrapper is non-owning; a zero pointer yields null.
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  public StreamFormat streamFormat {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeDynamicModel_streamFormat_set(swigCPtr, StreamFormat.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamNodeDynamicModel_streamFormat_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new StreamFormat(cPtr, false);
    } 
  }

  public bool? isStreamRunning {
    set {
      // A null value becomes an empty OptBool. For example, true is sent as an optional that holds
      // true, and null as one that holds nothing.
      OptBool temp_value = value.HasValue ? new OptBool(value.Value) : new OptBool();
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeDynamicModel_isStreamRunning_set(swigCPtr, OptBool.getCPtr(temp_value));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptBool ret = new OptBool(avdeccPINVOKE.la_avdecc_entity_model_StreamNodeDynamicModel_isStreamRunning_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      // Both branches are cast to bool? so that an empty optional returns null rather than false.
      return ret.has_value() ? (bool?)ret.value() : (bool?)null;
    } 
  }

  public StreamDynamicInfo streamDynamicInfo {
    set {
      // A null value is sent as an empty optional, not as a zero handle.
      OptStreamDynamicInfo temp_value = (value != null)? new OptStreamDynamicInfo(value) : new OptStreamDynamicInfo();
      avdeccPINVOKE.la_avdecc_entity_model_StreamNodeDynamicModel_streamDynamicInfo_set(swigCPtr, OptStreamDynamicInfo.getCPtr(temp_value));
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      OptStreamDynamicInfo ret = new OptStreamDynamicInfo(avdeccPINVOKE.la_avdecc_entity_model_StreamNodeDynamicModel_streamDynamicInfo_get(swigCPtr), false);
      if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
      // The optional is wrapped without ownership and then unwrapped. An empty optional yields
      // null.
      return ret.has_value() ? ret.value() : null;
    } 
  }

  public StreamNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamNodeDynamicModel__SWIG_0(), true) {
  }

  public StreamNodeDynamicModel(StreamNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamNodeDynamicModel__SWIG_1(StreamNodeDynamicModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
