/*
 * Wraps a native log item and exposes its layer and message text. A wrapper that owns the native
 * item deletes it on Dispose or finalization. A non-owning wrapper, such as the ones built for
 * observer callbacks, only drops its handle.
 */
namespace la.avdecc.logger {

using System;
using System.Runtime.InteropServices;

/**
 * Logger LogItem class.
 */
public class LogItem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LogItem(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LogItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(LogItem obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// If Dispose was never called, the finalizer still deletes an owned native item.
  /// </summary>
  ~LogItem() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before the native delete, and the handle is zeroed afterwards, so a
  /// repeated call does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_logger_LogItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Casts the native int straight to Layer without a range check.
  /// </summary>
  public Layer getLayer() {
    return (Layer)avdeccPINVOKE.la_avdecc_logger_LogItem_getLayer(swigCPtr);
  }

  public virtual string getMessage() {
    return avdeccPINVOKE.la_avdecc_logger_LogItem_getMessage(swigCPtr);
  }
}

}
