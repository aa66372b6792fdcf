/*
 * Wraps a native fixed-length string object behind a HandleRef and forwards construction,
 * assignment, size, emptiness and comparison calls to avdeccEntityModelPINVOKE entry points.
 * Ownership is tracked by swigCMemOwn. Objects built through the public constructors own the
 * native object and delete it on Dispose or finalization. Objects built through the internal
 * constructor with false only borrow memory owned elsewhere. After each native call that can
 * report an error, the pending-exception slot is checked and rethrown as a managed exception.
 * MaxLength is read once from native code when the type initializes.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model;

[System.Diagnostics.DebuggerDisplay("{toString()}")]
public class AvdeccFixedString : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable for the length of each native call, so the
  /// finalizer cannot delete the object while a call is still using it. It is replaced by a zero
  /// handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Only a wrapper with this flag set calls the native delete. Borrowing wrappers leave the native
  /// memory to its owner.
  /// </summary>
  protected bool swigCMemOwn;

  internal AvdeccFixedString(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle instead of throwing, so null arguments reach native code
  /// as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(AvdeccFixedString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller. The flag is cleared before Dispose, so Dispose only
  /// zeroes the handle and does not delete. The original pointer is then returned. It throws for a
  /// borrowing wrapper. Null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(AvdeccFixedString obj) {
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
  /// Lets an owning wrapper that was never disposed still free its native object. The false
  /// argument marks the finalizer path.
  /// </summary>
  ~AvdeccFixedString() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps a user Dispose and the finalizer from racing. The flag is cleared before the
  /// delete, so a second call cannot delete twice. The handle is zeroed in both branches, so later
  /// calls on this wrapper pass a null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccEntityModelPINVOKE.delete_la_avdecc_entity_model_AvdeccFixedString(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AvdeccFixedString() : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AvdeccFixedString__SWIG_0(), true) {
  }

  /// <summary>
  /// Native construction from the string can record an error. It is checked only after the base
  /// constructor has already wrapped the returned pointer as owned.
  /// </summary>
  public AvdeccFixedString(string str) : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AvdeccFixedString__SWIG_1(str), true) {
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The text is replaced in the existing native object. A recorded native error surfaces as an
  /// exception after the call returns.
  /// </summary>
  public void assign(string str) {
    avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_assign(swigCPtr, str);
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    return avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_size(swigCPtr);
  }

  public bool empty() {
    return avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_empty(swigCPtr);
  }

  /// <summary>
  /// A null argument is passed as a zero handle through getCPtr rather than failing on the managed
  /// side.
  /// </summary>
  public bool isEqual(AvdeccFixedString afs) {
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_isEqual__SWIG_0(swigCPtr, AvdeccFixedString.getCPtr(afs));
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isDifferent(AvdeccFixedString afs) {
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_isDifferent__SWIG_0(swigCPtr, AvdeccFixedString.getCPtr(afs));
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isEqual(string str) {
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_isEqual__SWIG_1(swigCPtr, str);
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isDifferent(string str) {
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_isDifferent__SWIG_1(swigCPtr, str);
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string str() {
    return avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_str(swigCPtr);
  }

  /// <summary>
  /// The DebuggerDisplay attribute on this class calls this method, not the ToString override
  /// below. The two reach separate native entry points.
  /// </summary>
  public string toString() {
    return avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_toString(swigCPtr);
  }

  /// <summary>
  /// Builds a new owning native copy from arg0's handle. A null arg0 becomes a zero handle before
  /// the call.
  /// </summary>
  public AvdeccFixedString(AvdeccFixedString arg0) : this(avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AvdeccFixedString__SWIG_2(AvdeccFixedString.getCPtr(arg0)), true) {
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToString() {
    return avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_ToString(swigCPtr);
  }

  /// <summary>
  /// This overload takes the wrapper type, so it does not override object.Equals. Calls typed as
  /// object still use reference equality.
  /// </summary>
  public bool Equals(AvdeccFixedString other) {
    bool ret = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_Equals(swigCPtr, AvdeccFixedString.getCPtr(other));
    if (avdeccEntityModelPINVOKE.SWIGPendingException.Pending) throw avdeccEntityModelPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Evaluated once by the static initializer. Every later read returns that cached value without a
  /// native call.
  /// </summary>
  public static readonly uint MaxLength = avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_MaxLength_get();
}
