// Stands in for the native AVDECC controller library: completion handlers.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Completion handler called back with the result of a command.
/// </summary>
public abstract class Handler_Entity_AaCommandStatus_DeviceMemoryBuffer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Handler_Entity_AaCommandStatus_DeviceMemoryBuffer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_Entity_AaCommandStatus_DeviceMemoryBuffer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Handler_Entity_AaCommandStatus_DeviceMemoryBuffer() {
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
  /// A handler whose native object is this managed object.
  /// </summary>
  protected Handler_Entity_AaCommandStatus_DeviceMemoryBuffer() : this(IntPtr.Zero, false) {
    // The handle here comes from NativeHandles.Ref on this object and is not owned, so Dispose
    // never frees it. A SWIG-generated constructor instead calls into the native library to create
    // a native counterpart, which the wrapper owns and deletes when it is disposed.
    swigCPtr = new HandleRef(this, la.native.NativeHandles.Ref(this));
  }

  protected abstract void Invoke(la.avdecc.controller.ControlledEntity arg0, la.avdecc.entity.LocalEntity.AaCommandStatus arg1, la.avdecc.MemoryBuffer arg2);

  /// <summary>
  /// Calls the handler from its native half.
  /// </summary>
  internal void Call(la.avdecc.controller.ControlledEntity arg0, la.avdecc.entity.LocalEntity.AaCommandStatus arg1, la.avdecc.MemoryBuffer arg2) {
    Invoke(arg0, arg1, arg2);
  }

  public static implicit operator Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative(Handler_Entity_AaCommandStatus_DeviceMemoryBuffer handler) {
    return new Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative(handler);
  }

  /// <summary>
  /// A handler backed by a delegate.
  /// </summary>
  public class Action : Handler_Entity_AaCommandStatus_DeviceMemoryBuffer {
    private readonly global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AaCommandStatus, la.avdecc.MemoryBuffer> _callback;

    public Action(global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AaCommandStatus, la.avdecc.MemoryBuffer> callback) {
      _callback = callback;
    }

    public static implicit operator Action(global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AaCommandStatus, la.avdecc.MemoryBuffer> callback) {
      return new Action(callback);
    }

    protected override void Invoke(la.avdecc.controller.ControlledEntity arg0, la.avdecc.entity.LocalEntity.AaCommandStatus arg1, la.avdecc.MemoryBuffer arg2) {
      _callback?.Invoke(arg0, arg1, arg2);
    }
  }
}
