/*
 * Wraps a native handler that takes a controlled entity, an AA command status and a memory buffer,
 * so managed code can call it or build one from a delegate. The native pointer lives in swigCPtr.
 * When swigCMemOwn is set, the native object is deleted on Dispose or finalization, and
 * swigRelease hands that ownership to the caller instead. An instance converts to an Action that
 * forwards to Invoke, and an Action can be wrapped into a new native handler.
 */
using System;
using System.Runtime.InteropServices;

public class Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative : IDisposable {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, keeping the wrapper reachable for the length of
  /// each native call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before Dispose means Dispose only zeroes the pointer and skips the native
  /// delete, so the returned handle now belongs to the caller. Throws when this wrapper never owned
  /// the object; a null argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative obj) {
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

  ~Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // After the first pass the handle is zero, so later calls, including the finalizer, do
    // nothing. The native delete runs only while this wrapper owns the object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static implicit operator global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AaCommandStatus, la.avdecc.MemoryBuffer> (Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative instance) {
    // The lambda captures the instance, so the wrapper stays reachable as long as the delegate
    // does.
    return (arg0, arg1, arg2) => instance.Invoke(arg0, arg1, arg2);
  }

  /// <summary>
  /// The delegate is wrapped in the managed Action handler and converted by a user-defined cast to
  /// this native type. That object's pointer is passed to the native constructor, and the resulting
  /// object is owned by the new wrapper.
  /// </summary>
  public Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative(global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AaCommandStatus, la.avdecc.MemoryBuffer> arg0) : this(avdeccControllerPINVOKE.new_Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative__SWIG_0(Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative.getCPtr((Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative)new Handler_Entity_AaCommandStatus_DeviceMemoryBuffer.Action(arg0))), true) {
    // Rethrows, on the managed side, any exception the native call recorded as pending.
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Invoke(la.avdecc.controller.ControlledEntity entity, la.avdecc.entity.LocalEntity.AaCommandStatus status, la.avdecc.MemoryBuffer memoryBuffer) {
    // The status enum is passed as a ushort, and each managed argument is passed as its native
    // pointer.
    avdeccControllerPINVOKE.Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative_Invoke(swigCPtr, la.avdecc.controller.ControlledEntity.getCPtr(entity), (ushort)status, la.avdecc.MemoryBuffer.getCPtr(memoryBuffer));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  public Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative(Handler_Entity_AaCommandStatus_DeviceMemoryBuffer in_) : this(avdeccControllerPINVOKE.new_Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative__SWIG_1(Handler_Entity_AaCommandStatus_DeviceMemoryBuffer.getCPtr(in_)), true) {
  }

}
