// Stands in for the native AVDECC controller library: completion handlers.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Completion handler called back with the result of a command.
/// </summary>
public abstract class Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfo() {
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
  protected Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfo() : this(IntPtr.Zero, false) {
    swigCPtr = new HandleRef(this, la.native.NativeHandles.Ref(this));
  }

  protected abstract void Invoke(la.avdecc.entity.controller.Interface arg0, la.avdecc.UniqueIdentifier arg1, la.avdecc.entity.LocalEntity.AemCommandStatus arg2, ushort arg3, la.avdecc.entity.model.StreamInfo arg4);

  /// <summary>
  /// Calls the handler from its native half.
  /// </summary>
  internal void Call(la.avdecc.entity.controller.Interface arg0, la.avdecc.UniqueIdentifier arg1, la.avdecc.entity.LocalEntity.AemCommandStatus arg2, ushort arg3, la.avdecc.entity.model.StreamInfo arg4) {
    Invoke(arg0, arg1, arg2, arg3, arg4);
  }

  public static implicit operator Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfoNative(Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfo handler) {
    return new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfoNative(handler);
  }

  /// <summary>
  /// A handler backed by a delegate.
  /// </summary>
  public class Action : Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfo {
    private readonly global::System.Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.StreamInfo> _callback;

    public Action(global::System.Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.StreamInfo> callback) {
      _callback = callback;
    }

    public static implicit operator Action(global::System.Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.StreamInfo> callback) {
      return new Action(callback);
    }

    protected override void Invoke(la.avdecc.entity.controller.Interface arg0, la.avdecc.UniqueIdentifier arg1, la.avdecc.entity.LocalEntity.AemCommandStatus arg2, ushort arg3, la.avdecc.entity.model.StreamInfo arg4) {
      _callback?.Invoke(arg0, arg1, arg2, arg3, arg4);
    }
  }
}
