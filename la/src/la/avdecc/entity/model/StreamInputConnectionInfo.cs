/*
 * Wraps a native connection-info record for a stream input by holding a handle to it and a flag
 * that says whether this wrapper must delete it. The public constructors either allocate a new
 * native object or copy one, and both take ownership. The internal constructor lets other wrappers
 * hand out views that do not own the object. Property access and Equals each call into native code
 * through avdeccPINVOKE with the stored handle. Dispose zeroes that handle, so calls made after it
 * pass a null pointer.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class StreamInputConnectionInfo : IDisposable {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper cannot be collected while a native
  /// call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before deletion or on
  /// release, so the object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal StreamInputConnectionInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamInputConnectionInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller. It throws if this wrapper does not own the object,
  /// clears the flag so Dispose only zeroes the handle, and returns the handle captured before
  /// that.
  /// </summary>
  internal static HandleRef swigRelease(StreamInputConnectionInfo obj) {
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

  ~StreamInputConnectionInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps a finalizer and an explicit Dispose from both deleting the object. A second
  /// call sees the zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_StreamInputConnectionInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public StreamIdentification talkerStream {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_StreamInputConnectionInfo_talkerStream_set(swigCPtr, StreamIdentification.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_StreamInputConnectionInfo_talkerStream_get(swigCPtr);
      // A zero pointer maps to null. Any other pointer gets a non-owning wrapper, so disposing it
      // never deletes the native value.
      return (cPtr == IntPtr.Zero) ? null : new StreamIdentification(cPtr, false);
    } 
  }

  public State state {
    set {
      // The enum crosses as its int value: NotConnected is 0, FastConnecting is 1 and Connected is
      // 2.
      avdeccPINVOKE.la_avdecc_entity_model_StreamInputConnectionInfo_state_set(swigCPtr, (int)value);
    } 
    get {
      return (State)avdeccPINVOKE.la_avdecc_entity_model_StreamInputConnectionInfo_state_get(swigCPtr);
    } 
  }

  public StreamInputConnectionInfo() : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamInputConnectionInfo__SWIG_0(), true) {
  }

  public StreamInputConnectionInfo(StreamInputConnectionInfo other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_StreamInputConnectionInfo__SWIG_1(StreamInputConnectionInfo.getCPtr(other)), true) {
    // The chained constructor has already stored the handle and ownership; any exception the
    // native copy recorded is rethrown after that.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is an overload for this type, not an override of object.Equals. A null argument is sent
  /// as a zero handle.
  /// </summary>
  public bool Equals(StreamInputConnectionInfo other) {
    bool ret = avdeccPINVOKE.la_avdecc_entity_model_StreamInputConnectionInfo_Equals(swigCPtr, StreamInputConnectionInfo.getCPtr(other));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

public enum State {
    NotConnected,
    FastConnecting,
    Connected
  }
}

}
