// Stands in for the native AVDECC controller library: native completion handlers.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native completion handler; calling it calls the callback it wraps.
/// </summary>
public class Handler_StreamIdentification_StreamIdentification_uint16_t_ConnectionFlags_ControlStatusNative : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Handler_StreamIdentification_StreamIdentification_uint16_t_ConnectionFlags_ControlStatusNative(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_StreamIdentification_StreamIdentification_uint16_t_ConnectionFlags_ControlStatusNative obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Handler_StreamIdentification_StreamIdentification_uint16_t_ConnectionFlags_ControlStatusNative() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          la.native.NativeHandles.Free(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Wraps a callback; the native object is the callback itself.
  /// </summary>
  public Handler_StreamIdentification_StreamIdentification_uint16_t_ConnectionFlags_ControlStatusNative(global::System.Action<la.avdecc.entity.controller.Interface, la.avdecc.entity.model.StreamIdentification, la.avdecc.entity.model.StreamIdentification, ushort, ConnectionFlags, la.avdecc.entity.LocalEntity.ControlStatus> arg0) : this(la.native.NativeHandles.Own(arg0), true) {
  }

  public void Invoke(la.avdecc.entity.controller.Interface arg0, la.avdecc.entity.model.StreamIdentification arg1, la.avdecc.entity.model.StreamIdentification arg2, ushort arg3, ConnectionFlags arg4, la.avdecc.entity.LocalEntity.ControlStatus arg5) {
    la.native.NativeHandles.Get<global::System.Action<la.avdecc.entity.controller.Interface, la.avdecc.entity.model.StreamIdentification, la.avdecc.entity.model.StreamIdentification, ushort, ConnectionFlags, la.avdecc.entity.LocalEntity.ControlStatus>>(swigCPtr)(arg0, arg1, arg2, arg3, arg4, arg5);
  }

  public static implicit operator global::System.Action<la.avdecc.entity.controller.Interface, la.avdecc.entity.model.StreamIdentification, la.avdecc.entity.model.StreamIdentification, ushort, ConnectionFlags, la.avdecc.entity.LocalEntity.ControlStatus>(Handler_StreamIdentification_StreamIdentification_uint16_t_ConnectionFlags_ControlStatusNative instance) {
    return (arg0, arg1, arg2, arg3, arg4, arg5) => instance.Invoke(arg0, arg1, arg2, arg3, arg4, arg5);
  }
}
