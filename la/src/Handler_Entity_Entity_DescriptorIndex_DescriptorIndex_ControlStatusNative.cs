/*
 * Wraps a native callback object for results that carry a talker and a listener entity, two
 * descriptor indices and a control status. When created here it owns its native memory, and it
 * deletes it once, on Dispose or finalization. It is built either from a managed delegate or from
 * a managed handler subclass. It converts back to a delegate that calls the native Invoke.
 */
using System;
using System.Runtime.InteropServices;

public class Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative : IDisposable {
  /// <summary>
  /// Pairing the pointer with this wrapper in a HandleRef stops the finalizer from deleting the
  /// native object while a P/Invoke call is using it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative obj) {
    // A null wrapper becomes a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership by clearing swigCMemOwn before Dispose, so Dispose forgets the pointer
  /// without deleting it and the caller receives it. Calling this on a non-owning wrapper throws.
  /// </summary>
  internal static HandleRef swigRelease(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative obj) {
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

  ~Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Skipped once the handle is zero, so repeated disposal is harmless. Only an owning wrapper
      // calls the native delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static implicit operator Action<la.avdecc.controller.ControlledEntity,la.avdecc.controller.ControlledEntity,ushort,ushort,la.avdecc.entity.LocalEntity.ControlStatus>(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative instance) {
    // The returned lambda holds the instance, so its native object lives as long as the delegate
    // does.
    return (la.avdecc.controller.ControlledEntity arg0, la.avdecc.controller.ControlledEntity arg1, ushort arg2, ushort arg3, la.avdecc.entity.LocalEntity.ControlStatus arg4) => instance.Invoke(arg0, arg1, arg2, arg3, arg4);
  }

  /// <summary>
  /// The delegate becomes a
  /// Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus.Action. The cast runs that
  /// type's implicit operator, which builds a wrapper through the handler constructor below, and
  /// its pointer is passed to the native factory. A pending native exception is rethrown.
  /// </summary>
  public Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative(Action<la.avdecc.controller.ControlledEntity,la.avdecc.controller.ControlledEntity,ushort,ushort,la.avdecc.entity.LocalEntity.ControlStatus> arg0) : this(avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative__SWIG_0(getCPtr((Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative)new Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus.Action(arg0))), true) {
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Invoke(la.avdecc.controller.ControlledEntity talkerEntity, la.avdecc.controller.ControlledEntity listenerEntity, ushort talkerDescriptorIndex, ushort listenerDescriptorIndex, la.avdecc.entity.LocalEntity.ControlStatus status) {
    // Null entities go out as zero pointers, and the status enum is narrowed to ushort.
    avdeccControllerPINVOKE.Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative_Invoke(swigCPtr, la.avdecc.controller.ControlledEntity.getCPtr(talkerEntity), la.avdecc.controller.ControlledEntity.getCPtr(listenerEntity), talkerDescriptorIndex, listenerDescriptorIndex, (ushort)status);
  }

  /// <summary>
  /// getCPtr turns a null handler into a zero pointer before the native factory is called.
  /// </summary>
  public Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus in_) : this(avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative__SWIG_1(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus.getCPtr(in_)), true) {
  }

}
