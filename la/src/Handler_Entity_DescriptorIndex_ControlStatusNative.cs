/*
 * Wraps a native callback object that receives an entity, a descriptor index and a control status.
 * It owns its native memory by default and deletes it at most once, on Dispose or finalization. It
 * can be built from a managed delegate or from a Handler_Entity_DescriptorIndex_ControlStatus. It
 * converts back to a delegate that forwards each call to the native Invoke.
 */
using System;
using System.Runtime.InteropServices;

public class Handler_Entity_DescriptorIndex_ControlStatusNative : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable for the length of any P/Invoke call that receives
  /// it, so the finalizer cannot delete the native object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Handler_Entity_DescriptorIndex_ControlStatusNative(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_Entity_DescriptorIndex_ControlStatusNative obj) {
    // A null wrapper maps to a zero pointer, so native calls receive null instead of throwing
    // here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller. It throws if this wrapper does not own the memory;
  /// otherwise it clears the flag first, so the Dispose that follows only zeroes the handle without
  /// deleting, and then returns the saved pointer.
  /// </summary>
  internal static HandleRef swigRelease(Handler_Entity_DescriptorIndex_ControlStatusNative obj) {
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

  ~Handler_Entity_DescriptorIndex_ControlStatusNative() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Once the handle is zeroed, a second Dispose, or the finalizer after an explicit Dispose,
      // does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_Handler_Entity_DescriptorIndex_ControlStatusNative(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static implicit operator Action<la.avdecc.controller.ControlledEntity,ushort,la.avdecc.entity.LocalEntity.ControlStatus>(Handler_Entity_DescriptorIndex_ControlStatusNative instance) {
    // The lambda captures the instance, so the wrapper and its native object stay alive as long as
    // the returned delegate is referenced.
    return (la.avdecc.controller.ControlledEntity arg0, ushort arg1, la.avdecc.entity.LocalEntity.ControlStatus arg2) => instance.Invoke(arg0, arg1, arg2);
  }

  /// <summary>
  /// The delegate is wrapped in Handler_Entity_DescriptorIndex_ControlStatus.Action and cast to
  /// this type, and that object's pointer goes to the native constructor. An exception raised on
  /// the native side during construction is rethrown here.
  /// </summary>
  public Handler_Entity_DescriptorIndex_ControlStatusNative(Action<la.avdecc.controller.ControlledEntity,ushort,la.avdecc.entity.LocalEntity.ControlStatus> arg0) : this(avdeccControllerPINVOKE.new_Handler_Entity_DescriptorIndex_ControlStatusNative__SWIG_0(getCPtr((Handler_Entity_DescriptorIndex_ControlStatusNative)new Handler_Entity_DescriptorIndex_ControlStatus.Action(arg0))), true) {
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Invoke(la.avdecc.controller.ControlledEntity listenerEntity, ushort listenerDescriptorIndex, la.avdecc.entity.LocalEntity.ControlStatus status) {
    // A null entity is passed as a zero pointer, and the status enum is narrowed to ushort for the
    // native call.
    avdeccControllerPINVOKE.Handler_Entity_DescriptorIndex_ControlStatusNative_Invoke(swigCPtr, la.avdecc.controller.ControlledEntity.getCPtr(listenerEntity), listenerDescriptorIndex, (ushort)status);
  }

  public Handler_Entity_DescriptorIndex_ControlStatusNative(Handler_Entity_DescriptorIndex_ControlStatus in_) : this(avdeccControllerPINVOKE.new_Handler_Entity_DescriptorIndex_ControlStatusNative__SWIG_1(Handler_Entity_DescriptorIndex_ControlStatus.getCPtr(in_)), true) {
  }

}
