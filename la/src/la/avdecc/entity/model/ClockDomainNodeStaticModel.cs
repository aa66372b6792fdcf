/*
 * Holds the fixed part of a native clock domain node: a localized description and the list of
 * clock sources. Calls go through avdeccPINVOKE. Getters hand back non-owning wrappers around
 * members of this object's native memory, so they must not outlive it. Setters forward the value's
 * handle, with null sent as a zero handle. The public constructors create owning instances that
 * free the native object on Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model;

public class ClockDomainNodeStaticModel : IDisposable {
  /// <summary>
  /// Replaced by a zero handle once disposed. Calls afterward reach native code with a null
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ClockDomainNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClockDomainNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ClockDomainNodeStaticModel obj) {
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

  ~ClockDomainNodeStaticModel() {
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
          avdeccPINVOKE.delete_la_avdecc_entity_model_ClockDomainNodeStaticModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A borrowed wrapper is built on each get. Disposing it does not release this model's
  /// description.
  /// </summary>
  public LocalizedStringReference localizedDescription {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeStaticModel_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeStaticModel_localizedDescription_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    } 
  }

  /// <summary>
  /// Returns a borrowed view of the native vector. Edits through it act directly on this model's
  /// clock source list.
  /// </summary>
  public DescriptorVector clockSources {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeStaticModel_clockSources_set(swigCPtr, DescriptorVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_ClockDomainNodeStaticModel_clockSources_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new DescriptorVector(cPtr, false);
    } 
  }

  /// <summary>
  /// Owning instance. Dispose or the finalizer deletes the native object.
  /// </summary>
  public ClockDomainNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockDomainNodeStaticModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Native copy of other. Null is passed as a zero handle, and a pending native error is rethrown
  /// after the wrapper is set up.
  /// </summary>
  public ClockDomainNodeStaticModel(ClockDomainNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_ClockDomainNodeStaticModel__SWIG_1(ClockDomainNodeStaticModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }
}
