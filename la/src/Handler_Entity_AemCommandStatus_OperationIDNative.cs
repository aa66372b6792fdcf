/*
 * Wraps a native handler taking a controlled entity, an AEM command status and a ushort operation
 * ID, deleting it on Dispose or finalization when swigCMemOwn is set. It can be built from a
 * three-argument Action or from a Handler_Entity_AemCommandStatus_OperationID, and it converts
 * back into an Action that forwards to Invoke.
 */
using System;
using System.Runtime.InteropServices;

public class Handler_Entity_AemCommandStatus_OperationIDNative : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Handler_Entity_AemCommandStatus_OperationIDNative(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_Entity_AemCommandStatus_OperationIDNative obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing ownership before Dispose keeps the native object alive for the caller to own. Throws
  /// if it is not owned; null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(Handler_Entity_AemCommandStatus_OperationIDNative obj) {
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

  ~Handler_Entity_AemCommandStatus_OperationIDNative() {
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
          avdeccControllerPINVOKE.delete_Handler_Entity_AemCommandStatus_OperationIDNative(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The returned delegate holds the instance, keeping it reachable while the delegate lives.
  /// </summary>
  public static implicit operator global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort> (Handler_Entity_AemCommandStatus_OperationIDNative instance) {
    return (arg0, arg1, arg2) => instance.Invoke(arg0, arg1, arg2);
  }

  /// <summary>
  /// The delegate is wrapped in Handler_Entity_AemCommandStatus_OperationID.Action. The cast then
  /// goes through that class's implicit conversion to an intermediate native wrapper, whose pointer
  /// the native constructor uses to build this owned object.
  /// </summary>
  public Handler_Entity_AemCommandStatus_OperationIDNative(global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort> arg0) : this(avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatus_OperationIDNative__SWIG_0(Handler_Entity_AemCommandStatus_OperationIDNative.getCPtr((Handler_Entity_AemCommandStatus_OperationIDNative)new Handler_Entity_AemCommandStatus_OperationID.Action(arg0))), true) {
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The status is narrowed to a ushort for the native call; the operation ID is already one.
  /// </summary>
  public void Invoke(la.avdecc.controller.ControlledEntity entity, la.avdecc.entity.LocalEntity.AemCommandStatus status, ushort operationID) {
    avdeccControllerPINVOKE.Handler_Entity_AemCommandStatus_OperationIDNative_Invoke(swigCPtr, la.avdecc.controller.ControlledEntity.getCPtr(entity), (ushort)status, operationID);
  }

  /// <summary>
  /// Creates an owned native object from the managed handler's pointer; a null handler yields a
  /// zero handle.
  /// </summary>
  public Handler_Entity_AemCommandStatus_OperationIDNative(Handler_Entity_AemCommandStatus_OperationID in_) : this(avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatus_OperationIDNative__SWIG_1(Handler_Entity_AemCommandStatus_OperationID.getCPtr(in_)), true) {
  }

}
