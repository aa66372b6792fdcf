/*
 * Exposes the changeable state of a native clock source node through avdeccPINVOKE: object name,
 * flags and identifier. Each getter wraps the returned pointer with ownership false, so the
 * wrapper points into this object's native memory and must not be used after this object is
 * disposed. Setters pass the value's handle, with null as a zero handle. The two public
 * constructors create owning instances. The copy constructor checks for a pending native error
 * after the native copy.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model;

public class ClockSourceNodeDynamicModel : IDisposable {
  /// <summary>
  /// Replaced by a zero handle in Dispose. Later calls then pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ClockSourceNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClockSourceNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ClockSourceNodeDynamicModel obj) {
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

  ~ClockSourceNodeDynamicModel() {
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
          avdeccPINVOKE.delete_la_avdecc_entity_model_ClockSourceNodeDynamicModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A fresh borrowed wrapper is returned on each get. Disposing it leaves the name owned by this
  /// model.
  /// </summary>
  public AvdeccFixedString objectName {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeDynamicModel_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeDynamicModel_objectName_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  /// <summary>
  /// Null is returned only for a zero native pointer. Otherwise the flags are a live view into this
  /// model.
  /// </summary>
  public ClockSourceFlags clockSourceFlags {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceFlags_set(swigCPtr, ClockSourceFlags.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceFlags_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ClockSourceFlags(cPtr, false);
    } 
  }

  /// <summary>
  /// Borrowed wrapper. Writes through it change this model's stored identifier.
  /// </summary>
  public UniqueIdentifier clockSourceIdentifier {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceIdentifier_set(swigCPtr, UniqueIdentifier.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceIdentifier_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new UniqueIdentifier(cPtr, false);
    } 
  }

  /// <summary>
  /// Owning instance. The native object is freed by Dispose or the finalizer.
  /// </summary>
  public ClockSourceNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockSourceNodeDynamicModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds an owning native copy of other. Null becomes a zero handle, and a recorded native error
  /// is thrown after the new wrapper already holds the pointer.
  /// </summary>
  public ClockSourceNodeDynamicModel(ClockSourceNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockSourceNodeDynamicModel__SWIG_1(ClockSourceNodeDynamicModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }
}
