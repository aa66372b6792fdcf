/*
 * Wraps a native callback object for results that carry two entities, two descriptor indices, a
 * connection count, ConnectionFlags and a control status. Wrappers created here own their native
 * memory and delete it once, on Dispose or finalization. A wrapper is built from a managed
 * delegate or from a managed handler subclass, and it converts back to a delegate that calls the
 * native Invoke.
 */
using System;
using System.Runtime.InteropServices;

public class Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative : IDisposable {
  /// <summary>
  /// Binding the pointer to this wrapper through HandleRef keeps the wrapper, and so its native
  /// object, alive during each P/Invoke call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative obj) {
    // Returns a zero pointer for a null wrapper.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership: it throws unless this wrapper owns the memory, then clears the flag so the
  /// following Dispose zeroes the handle without deleting, and returns the original pointer.
  /// </summary>
  internal static HandleRef swigRelease(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative obj) {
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

  ~Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // After the first pass the handle is zero, so later calls skip the body. The native delete
      // runs only while this wrapper still owns the memory.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static implicit operator Action<la.avdecc.controller.ControlledEntity,la.avdecc.controller.ControlledEntity,ushort,ushort,ushort,ConnectionFlags,la.avdecc.entity.LocalEntity.ControlStatus>(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative instance) {
    // The lambda keeps the instance reachable for as long as the delegate is held, and calls
    // native Invoke each time.
    return (la.avdecc.controller.ControlledEntity arg0, la.avdecc.controller.ControlledEntity arg1, ushort arg2, ushort arg3, ushort arg4, ConnectionFlags arg5, la.avdecc.entity.LocalEntity.ControlStatus arg6) => instance.Invoke(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
  }

  /// <summary>
  /// The delegate is wrapped in the managed Action subclass. The cast calls that class's implicit
  /// operator, which makes a wrapper through the handler constructor below, and its pointer feeds
  /// the native factory. Any exception left pending by native code is rethrown.
  /// </summary>
  public Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative(Action<la.avdecc.controller.ControlledEntity,la.avdecc.controller.ControlledEntity,ushort,ushort,ushort,ConnectionFlags,la.avdecc.entity.LocalEntity.ControlStatus> arg0) : this(avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative__SWIG_0(getCPtr((Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative)new Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus.Action(arg0))), true) {
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Invoke(la.avdecc.controller.ControlledEntity talkerEntity, la.avdecc.controller.ControlledEntity listenerEntity, ushort talkerDescriptorIndex, ushort listenerDescriptorIndex, ushort connectionCount, ConnectionFlags flags, la.avdecc.entity.LocalEntity.ControlStatus status) {
    // Each reference argument is converted with getCPtr, so a null entity or null flags is passed
    // as a zero pointer. The status is narrowed to ushort.
    avdeccControllerPINVOKE.Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative_Invoke(swigCPtr, la.avdecc.controller.ControlledEntity.getCPtr(talkerEntity), la.avdecc.controller.ControlledEntity.getCPtr(listenerEntity), talkerDescriptorIndex, listenerDescriptorIndex, connectionCount, ConnectionFlags.getCPtr(flags), (ushort)status);
  }

  /// <summary>
  /// A null handler reaches the native factory as a zero pointer through getCPtr.
  /// </summary>
  public Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus in_) : this(avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative__SWIG_1(Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus.getCPtr(in_)), true) {
  }

}
