/*
 * Wraps a native lock-entity flags value and exposes its named constants and text forms. The None
 * and Unlock properties fetch native static values and wrap them without ownership. Owned
 * instances are deleted on disposal before the base class disposes its upcast pointer. The
 * debugger shows each instance through toString().
 */
namespace la.avdecc.protocol {

using System;
using System.Runtime.InteropServices;

/**
 * Utility class for conversion of bitfield flags to and from std::uint16_t.
 */
[global::System.Diagnostics.DebuggerDisplay("{toString()}")]
public class AemLockEntityFlags : AemLockEntityFlagsTypedDefine {
  /// <summary>
  /// Derived-typed pointer; the base class holds the upcast form of the same object.
  /// </summary>
  private HandleRef swigCPtr;

  internal AemLockEntityFlags(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccEntityModelPINVOKE.la_avdecc_protocol_AemLockEntityFlags_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AemLockEntityFlags obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(AemLockEntityFlags obj) {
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

  /// <summary>
  /// Deletes the native object only when owned, clears the handle, and then lets the base release
  /// its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_protocol_AemLockEntityFlags(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Every read builds a new non-owning wrapper, so disposing it leaves the native constant intact.
  /// A zero pointer yields null.
  /// </summary>
  public static AemLockEntityFlags None {
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_protocol_AemLockEntityFlags_None_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new AemLockEntityFlags(cPtr, false);
    } 
  }

  public static AemLockEntityFlags Unlock {
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_protocol_AemLockEntityFlags_Unlock_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new AemLockEntityFlags(cPtr, false);
    } 
  }

  public string toString() {
    return avdeccEntityModelPINVOKE.la_avdecc_protocol_AemLockEntityFlags_toString(swigCPtr);
  }

  /// <summary>
  /// ToString calls its own native entry point rather than going through toString.
  /// </summary>
  public override string ToString() {
    return avdeccEntityModelPINVOKE.la_avdecc_protocol_AemLockEntityFlags_ToString(swigCPtr);
  }
}

}
