/*
 * Wraps a native timing-node static model holding a localized description, a timing algorithm and
 * the ptpInstances descriptor vector, each read and written through avdeccPINVOKE calls on the
 * held pointer. Construction either allocates an empty native object, copies another one, or
 * adopts a pointer with a chosen ownership flag. Dispose or the finalizer deletes the native
 * object only while this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model {
public class TimingNodeStaticModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimingNodeStaticModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimingNodeStaticModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(TimingNodeStaticModel obj) {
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

  ~TimingNodeStaticModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing argument is not consulted, so the finalizer and an explicit Dispose take the
  /// same path, and the lock keeps two callers from deleting the same native object.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_TimingNodeStaticModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public LocalizedStringReference localizedDescription {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_TimingNodeStaticModel_localizedDescription_set(swigCPtr, LocalizedStringReference.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_TimingNodeStaticModel_localizedDescription_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new LocalizedStringReference(cPtr, false);
    }
  }

  public TimingAlgorithm algorithm {
    set {
      // The enum value crosses as a ushort, and the getter casts the returned ushort back, so a
      // native value with no named member still comes back as an unnamed TimingAlgorithm value.
      avdeccPINVOKE.la_avdecc_entity_model_TimingNodeStaticModel_algorithm_set(swigCPtr, (ushort)value);
    } 
    get {
      TimingAlgorithm ret = (TimingAlgorithm)avdeccPINVOKE.la_avdecc_entity_model_TimingNodeStaticModel_algorithm_get(swigCPtr);
      return ret;
    } 
  }

  public DescriptorVector ptpInstances {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_TimingNodeStaticModel_ptpInstances_set(swigCPtr, DescriptorVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_TimingNodeStaticModel_ptpInstances_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new DescriptorVector(cPtr, false);
    }
  }

  public TimingNodeStaticModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeStaticModel__SWIG_0(), true) {
  }

  /// <summary>
  /// A null other passes a zero handle to the native copy, and any native error recorded as pending
  /// is rethrown here.
  /// </summary>
  public TimingNodeStaticModel(TimingNodeStaticModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeStaticModel__SWIG_1(TimingNodeStaticModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
