/*
 * Wraps a native MVU AECP status value on top of the AecpStatus wrapper and adds text conversion.
 * This class keeps the derived pointer while the base receives the upcast pointer. Disposal
 * deletes the native object only when it is owned, then hands off to the base.
 */
namespace la.avdecc.protocol {

using System;
using System.Runtime.InteropServices;

/**
 * Utility class for conversion of AEM/MVU AECPStatus enum to and from std::uint8_t.
 */
[global::System.Diagnostics.DebuggerDisplay("{toString()}")]
public class MvuAecpStatus : AecpStatus {
  private HandleRef swigCPtr;

  internal MvuAecpStatus(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuAecpStatus_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MvuAecpStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Requires ownership. Clearing the flag first means the following Dispose drops the handle
  /// without deleting, and the returned raw pointer becomes the receiver's to free.
  /// </summary>
  internal static HandleRef swigRelease(MvuAecpStatus obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_protocol_MvuAecpStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Used by the DebuggerDisplay attribute to show the value.
  /// </summary>
  public string toString() {
    return avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuAecpStatus_toString(swigCPtr);
  }

  public override string ToString() {
    return avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuAecpStatus_ToString(swigCPtr);
  }
}

}
