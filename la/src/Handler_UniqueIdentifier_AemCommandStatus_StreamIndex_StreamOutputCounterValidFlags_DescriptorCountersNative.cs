/*
 * Wraps a native callback object that managed code can invoke, built either from an existing
 * handler or from a plain delegate with the same six parameters. Invoke turns each managed
 * argument into its native pointer, calls the native object, and rethrows any exception that the
 * native side left pending. An implicit conversion turns an instance back into a delegate that
 * forwards to Invoke.
 */
using System;
using System.Runtime.InteropServices;

public class Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; both public constructors set it.
  /// </summary>
  protected bool swigCMemOwn;

  internal Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null so that it reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// Gives the native pointer to the caller without deleting it, and throws if this wrapper does
  /// not own it.
  /// </summary>
  internal static HandleRef swigRelease(Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
  
  ~Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked and guarded by the zero check, so repeated calls and the finalizer delete the owned
  /// object at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static implicit operator Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, StreamOutputCounterValidFlags, DescriptorCounterArray> (Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative instance) {
    // The lambda captures instance, so the wrapper and its native object stay alive as long as the
    // delegate is referenced.
    return (arg0, arg1, arg2, arg3, arg4, arg5) => instance.Invoke(arg0, arg1, arg2, arg3, arg4, arg5);
  }

  /// <summary>
  /// Wraps arg0 in a handler Action and converts that through the handler's implicit operator into
  /// a temporary Native wrapper. The temporary wrapper's pointer is passed to the native
  /// constructor, and this object owns the result. Any exception raised on the native side is
  /// rethrown here.
  /// </summary>
  public Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative(Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, StreamOutputCounterValidFlags, DescriptorCounterArray> arg0) : this(avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative__SWIG_0(getCPtr((Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative) (Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters) new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters.Action(arg0))), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Invoke(la.avdecc.entity.controller.Interface controller, la.avdecc.UniqueIdentifier entityID, la.avdecc.entity.LocalEntity.AemCommandStatus status, ushort streamIndex, StreamOutputCounterValidFlags validCounters, DescriptorCounterArray counters) {
    // Null arguments become zero pointers through each getCPtr, and status is passed to native
    // code as a ushort.
    avdeccPINVOKE.Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative_Invoke(swigCPtr, la.avdecc.entity.controller.Interface.getCPtr(controller), la.avdecc.UniqueIdentifier.getCPtr(entityID), (ushort)status, streamIndex, StreamOutputCounterValidFlags.getCPtr(validCounters), DescriptorCounterArray.getCPtr(counters));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a native object from the handler's pointer; unlike the delegate constructor, this one
  /// does not check for a pending native exception.
  /// </summary>
  public Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative(Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters in_) : this(avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative__SWIG_1(Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters.getCPtr(in_)), true) {
  }
}
