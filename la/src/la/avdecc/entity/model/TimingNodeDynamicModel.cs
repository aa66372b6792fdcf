/*
 * Wraps a native timing-node dynamic model through avdeccPINVOKE, keeping the pointer in a
 * HandleRef alongside a flag that says whether this wrapper must delete it. An instance is made
 * empty, copied from another wrapper's native object, or wrapped internally, and the objectName
 * property reads and writes the native field.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.model {
public class TimingNodeDynamicModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimingNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimingNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(TimingNodeDynamicModel obj) {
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

  ~TimingNodeDynamicModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_model_TimingNodeDynamicModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AvdeccFixedString objectName {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_TimingNodeDynamicModel_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_TimingNodeDynamicModel_objectName_get(swigCPtr);
      // A zero pointer maps to null; otherwise the wrapper is made with ownership false, so
      // disposing it leaves the native string to this model.
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    }
  }

  public TimingNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeDynamicModel__SWIG_0(), true) {
  }

  /// <summary>
  /// Native errors raised during the copy are recorded as pending rather than thrown, so the check
  /// after construction rethrows them in managed code.
  /// </summary>
  public TimingNodeDynamicModel(TimingNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeDynamicModel__SWIG_1(TimingNodeDynamicModel.getCPtr(other)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
