/*
 * Wraps a native callback object for the audio-mappings reply so that managed code can call it
 * directly, built from a handler or from a delegate. Invoke passes each argument's native pointer
 * and then rethrows any pending native exception. An implicit conversion exposes an instance as a
 * delegate that forwards to Invoke.
 */
using System;
using System.Runtime.InteropServices;

public class Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero handle so that it reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// Returns the pointer to the caller without deleting it; it throws if this wrapper does not own
  /// the memory.
  /// </summary>
  internal static HandleRef swigRelease(Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative obj) {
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
  
  ~Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the owned native object at most once, whether it is reached from Dispose or from the
  /// finalizer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static implicit operator Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, AudioMappingVector> (Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative instance) {
    // The captured instance keeps this wrapper alive for as long as the delegate exists.
    return (arg0, arg1, arg2, arg3, arg4) => instance.Invoke(arg0, arg1, arg2, arg3, arg4);
  }

  /// <summary>
  /// The delegate becomes a handler Action and then a temporary Native wrapper whose pointer feeds
  /// the native constructor; the object built here is owned. A pending native exception is rethrown
  /// afterwards.
  /// </summary>
  public Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative(Action<la.avdecc.entity.controller.Interface, la.avdecc.UniqueIdentifier, la.avdecc.entity.LocalEntity.AemCommandStatus, ushort, AudioMappingVector> arg0) : this(avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative__SWIG_0(getCPtr((Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative) (Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings) new Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings.Action(arg0))), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Invoke(la.avdecc.entity.controller.Interface controller, la.avdecc.UniqueIdentifier entityID, la.avdecc.entity.LocalEntity.AemCommandStatus status, ushort streamPortIndex, AudioMappingVector mappings) {
    // Null arguments are sent as zero pointers, and status travels as a ushort.
    avdeccPINVOKE.Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative_Invoke(swigCPtr, la.avdecc.entity.controller.Interface.getCPtr(controller), la.avdecc.UniqueIdentifier.getCPtr(entityID), (ushort)status, streamPortIndex, AudioMappingVector.getCPtr(mappings));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds from the handler's native pointer without checking for a pending native exception.
  /// </summary>
  public Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative(Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings in_) : this(avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative__SWIG_1(Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings.getCPtr(in_)), true) {
  }
}
