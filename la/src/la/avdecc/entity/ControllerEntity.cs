/*
 * Wraps a native controller entity so C# code can turn advertising on and off, start discovery of
 * remote entities, set the automatic discovery delay and attach a controller delegate. Each method
 * passes the stored native pointer through P/Invoke. Calls that can fail natively check for a
 * pending exception afterwards and rethrow it in C#. The LocalEntity base gets the upcast form of
 * the same native pointer, while this class keeps the controller-typed one.
 */
namespace la.avdecc.entity {

using System;
using System.Runtime.InteropServices;

/**
 * avdecc::ControllerEntity object.
 */
public class ControllerEntity : LocalEntity {
  /// <summary>
  /// Controller-typed pointer, kept apart from the upcast pointer held by the base class. HandleRef
  /// keeps this wrapper reachable for the duration of each native call.
  /// </summary>
  private HandleRef swigCPtr;

  internal ControllerEntity(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccPINVOKE.la_avdecc_entity_ControllerEntity_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ControllerEntity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller and throws if this wrapper does not own the memory.
  /// Ownership is cleared before Dispose, so disposal only drops the handle, and the raw pointer is
  /// then returned. A null wrapper yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(ControllerEntity obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// An owning wrapper is not deleted here: ownership is cleared and MethodAccessException is
  /// thrown, so base disposal is skipped. A non-owning wrapper just zeroes its handle and then
  /// disposes the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override bool enableEntityAdvertising(uint availableDuration, ushort? interfaceIndex) {
    // A null index becomes an empty OptUInt16, so the native side gets an absent value rather than
    // a number.
    OptUInt16 tmpinterfaceIndex = interfaceIndex.HasValue ? new OptUInt16(interfaceIndex.Value) : new OptUInt16();
    bool ret = avdeccPINVOKE.la_avdecc_entity_ControllerEntity_enableEntityAdvertising__SWIG_0(swigCPtr, availableDuration, OptUInt16.getCPtr(tmpinterfaceIndex));
    // Native errors are stored as pending and only surface here, after the call returns.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload passes no index and skips the pending-exception check.
  /// </summary>
  public override bool enableEntityAdvertising(uint availableDuration) {
    return avdeccPINVOKE.la_avdecc_entity_ControllerEntity_enableEntityAdvertising__SWIG_1(swigCPtr, availableDuration);
  }

  public override void disableEntityAdvertising(ushort? interfaceIndex) {
    OptUInt16 tmpinterfaceIndex = interfaceIndex.HasValue ? new OptUInt16(interfaceIndex.Value) : new OptUInt16();
    avdeccPINVOKE.la_avdecc_entity_ControllerEntity_disableEntityAdvertising__SWIG_0(swigCPtr, OptUInt16.getCPtr(tmpinterfaceIndex));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void disableEntityAdvertising() {
    avdeccPINVOKE.la_avdecc_entity_ControllerEntity_disableEntityAdvertising__SWIG_1(swigCPtr);
  }

  public override bool discoverRemoteEntities() {
    return avdeccPINVOKE.la_avdecc_entity_ControllerEntity_discoverRemoteEntities(swigCPtr);
  }

  public override bool discoverRemoteEntity(UniqueIdentifier entityID) {
    bool ret = avdeccPINVOKE.la_avdecc_entity_ControllerEntity_discoverRemoteEntity(swigCPtr, UniqueIdentifier.getCPtr(entityID));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void setAutomaticDiscoveryDelay(std.chrono.milliseconds delay) {
    avdeccPINVOKE.la_avdecc_entity_ControllerEntity_setAutomaticDiscoveryDelay(swigCPtr, std.chrono.milliseconds.getCPtr(delay));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes only the delegate's native pointer; a null delegate is sent as a zero handle.
  /// </summary>
  public virtual void setControllerDelegate(controller.Delegate delegate_) {
    avdeccPINVOKE.la_avdecc_entity_ControllerEntity_setControllerDelegate(swigCPtr, controller.Delegate.getCPtr(delegate_));
  }
}

}
