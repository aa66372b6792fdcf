/*
 * Wraps a native handler that takes a controlled entity and an AEM command status, deleting it on
 * Dispose or finalization when swigCMemOwn is set. It can be built from a managed Action delegate
 * or from a Handler_Entity_AemCommandStatus, and it converts back into an Action that calls
 * Invoke.
 */
using System;
using System.Runtime.InteropServices;

public class Handler_Entity_AemCommandStatusNative : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Handler_Entity_AemCommandStatusNative(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Handler_Entity_AemCommandStatusNative obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing ownership before Dispose leaves the native object alive for the caller. Throws when
  /// it is not owned; null gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(Handler_Entity_AemCommandStatusNative obj) {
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

  ~Handler_Entity_AemCommandStatusNative() {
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
          avdeccControllerPINVOKE.delete_Handler_Entity_AemCommandStatusNative(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The captured instance stays reachable while the returned delegate is.
  /// </summary>
  public static implicit operator global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> (Handler_Entity_AemCommandStatusNative instance) {
    return (arg0, arg1) => instance.Invoke(arg0, arg1);
  }

  /// <summary>
  /// The delegate goes into Handler_Entity_AemCommandStatus.Action. The cast then uses that class's
  /// implicit conversion, which builds an intermediate native wrapper, and that wrapper's pointer
  /// seeds the new owned native object.
  /// </summary>
  public Handler_Entity_AemCommandStatusNative(global::System.Action<la.avdecc.controller.ControlledEntity, la.avdecc.entity.LocalEntity.AemCommandStatus> arg0) : this(avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatusNative__SWIG_0(Handler_Entity_AemCommandStatusNative.getCPtr((Handler_Entity_AemCommandStatusNative)new Handler_Entity_AemCommandStatus.Action(arg0))), true) {
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Invoke(la.avdecc.controller.ControlledEntity entity, la.avdecc.entity.LocalEntity.AemCommandStatus status) {
    // The status is passed to native code as a ushort.
    avdeccControllerPINVOKE.Handler_Entity_AemCommandStatusNative_Invoke(swigCPtr, la.avdecc.controller.ControlledEntity.getCPtr(entity), (ushort)status);
  }

  /// <summary>
  /// Builds an owned native object from the managed handler's native pointer; a null handler passes
  /// a zero handle.
  /// </summary>
  public Handler_Entity_AemCommandStatusNative(Handler_Entity_AemCommandStatus in_) : this(avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatusNative__SWIG_1(Handler_Entity_AemCommandStatus.getCPtr(in_)), true) {
  }

}
