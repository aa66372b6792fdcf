/*
 * Wraps a native stream format that is set and read as a single 64-bit value. Disposal, ownership
 * transfer and copying work the same way as in the other native wrappers in this namespace,
 * through avdeccEntityModelPINVOKE.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class StreamFormat : System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StreamFormat(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamFormat obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives native ownership to the caller and leaves this wrapper disposed; a wrapper that only
  /// borrows its instance throws instead.
  /// </summary>
  internal static HandleRef swigRelease(StreamFormat obj) {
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

  ~StreamFormat() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_StreamFormat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates an owned native format with whatever default the native constructor sets.
  /// </summary>
  public StreamFormat() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_StreamFormat__SWIG_0(), true) {
  }

  /// <summary>
  /// Allocates an owned native format initialised from the raw 64-bit value.
  /// </summary>
  public StreamFormat(ulong value) : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_StreamFormat__SWIG_1(value), true) {
  }

  public void setValue(ulong value) {
    avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamFormat_setValue(swigCPtr, value);
  }

  public ulong getValue() {
    ulong ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamFormat_getValue(swigCPtr);
    return ret;
  }

  public bool isValid() {
    // Validity is decided entirely by the native side; the wrapper adds no check of its own.
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamFormat_isValid(swigCPtr);
    return ret;
  }

  public static StreamFormat getNullStreamFormat() {
    // The native call returns a fresh instance, so the wrapper takes ownership and deletes it on
    // disposal.
    StreamFormat ret = new StreamFormat(avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamFormat_getNullStreamFormat(), true);
    return ret;
  }

  /// <summary>
  /// Copy constructor: a null argument is sent as a zero handle, and native errors are rethrown
  /// after construction.
  /// </summary>
  public StreamFormat(StreamFormat arg0) : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_StreamFormat__SWIG_2(StreamFormat.getCPtr(arg0)), true) {
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Equals(StreamFormat other) {
    // Equality is decided natively, and a pending native exception takes precedence over the
    // result.
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamFormat_Equals(swigCPtr, StreamFormat.getCPtr(other));
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
