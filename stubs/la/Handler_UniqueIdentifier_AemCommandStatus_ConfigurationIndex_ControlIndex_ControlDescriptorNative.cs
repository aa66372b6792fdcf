// Stands in for the native AVDECC controller library: native completion handlers.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native completion handler; calling it calls the callback it wraps.
/// </summary>
public class Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ControlIndex_ControlDescriptorNative : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ControlIndex_ControlDescriptorNative(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ControlIndex_ControlDescriptorNative obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ControlIndex_ControlDescriptorNative() {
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
  public Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ControlIndex_ControlDescriptorNative(global::System.Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.ControlDescriptor> arg0) : this(la.native.NativeHandles.Own(arg0), true) {
  }

  public Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ControlIndex_ControlDescriptorNative(Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ControlIndex_ControlDescriptor in_) : this(la.native.NativeHandles.Own(new global::System.Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.ControlDescriptor>(in_.Call)), true) {
  }

  public void Invoke(la.avdecc.entity.controller.Interface arg0, la.avdecc.UniqueIdentifier arg1, la.avdecc.entity.LocalEntity.AemCommandStatus arg2, ushort arg3, ushort arg4, la.avdecc.entity.model.ControlDescriptor arg5) {
    la.native.NativeHandles.Get<global::System.Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.ControlDescriptor>>(swigCPtr)(arg0, arg1, arg2, arg3, arg4, arg5);
  }

  public static implicit operator global::System.Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.ControlDescriptor>(Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ControlIndex_ControlDescriptorNative instance) {
    return (arg0, arg1, arg2, arg3, arg4, arg5) => instance.Invoke(arg0, arg1, arg2, arg3, arg4, arg5);
  }
}
