/*
 * Wraps a native MVU command type value and exposes the GetMilanInfo and InvalidCommandType
 * constants plus text forms. Constants are read from native statics on each access and wrapped
 * without ownership. Other instances may own their native object, which is deleted on disposal
 * before the base class disposes its upcast pointer.
 */
namespace la.avdecc.protocol {

using System;
using System.Runtime.InteropServices;

/**
 * Utility class for conversion of MVU CommandType enum to and from std::uint16_t.
 */
[global::System.Diagnostics.DebuggerDisplay("{toString()}")]
public class MvuCommandType : MvuCommandTypedDefine {
  private HandleRef swigCPtr;

  internal MvuCommandType(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuCommandType_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MvuCommandType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless the wrapper owns its memory. It then clears ownership so Dispose only drops the
  /// handle, and returns the raw pointer for the receiver to manage.
  /// </summary>
  internal static HandleRef swigRelease(MvuCommandType obj) {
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
          avdeccEntityModelPINVOKE.delete_la_avdecc_protocol_MvuCommandType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Each read builds a new non-owning wrapper, so disposing it never deletes the native constant.
  /// A zero pointer gives null.
  /// </summary>
  public static MvuCommandType GetMilanInfo {
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuCommandType_GetMilanInfo_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new MvuCommandType(cPtr, false);
    } 
  }

  public static MvuCommandType InvalidCommandType {
    get {
      global::System.IntPtr cPtr = avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuCommandType_InvalidCommandType_get();
      return (cPtr == global::System.IntPtr.Zero) ? null : new MvuCommandType(cPtr, false);
    } 
  }

  /// <summary>
  /// Shown by the debugger through the DebuggerDisplay attribute.
  /// </summary>
  public string toString() {
    return avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuCommandType_toString(swigCPtr);
  }

  public override string ToString() {
    return avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuCommandType_ToString(swigCPtr);
  }
}

}
