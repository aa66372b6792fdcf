/*
 * Wraps the native dynamic part of a memory object node, holding its object name and length, with
 * properties that forward to avdeccPINVOKE on every access. MemoryObjectNodeModels hands out
 * instances of this class without ownership through its dynamicModel property. The public
 * constructors create and own a fresh native object. Disposal and ownership transfer follow the
 * same single-release path as the other wrappers in this namespace.
 */
namespace la.avdecc.entity.model {

using System;
using System.Runtime.InteropServices;

public class MemoryObjectNodeDynamicModel : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose(bool) whether to delete the native model; it is false for wrappers obtained from
  /// MemoryObjectNodeModels.dynamicModel.
  /// </summary>
  protected bool swigCMemOwn;

  internal MemoryObjectNodeDynamicModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MemoryObjectNodeDynamicModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(MemoryObjectNodeDynamicModel obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // With ownership already cleared, Dispose only zeroes this wrapper's handle, so the returned
      // pointer stays usable.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~MemoryObjectNodeDynamicModel() {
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
          // The flag is cleared before the delete call, so no later disposal can delete the same
          // object again.
          avdeccPINVOKE.delete_la_avdecc_entity_model_MemoryObjectNodeDynamicModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AvdeccFixedString objectName {
    set {
      avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeDynamicModel_objectName_set(swigCPtr, AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeDynamicModel_objectName_get(swigCPtr);
      // Returns null for a zero pointer; otherwise the wrapper does not own the name and disposing
      // it frees nothing.
      return (cPtr == IntPtr.Zero) ? null : new AvdeccFixedString(cPtr, false);
    } 
  }

  public ulong length {
    set {
      // length is a plain ulong passed straight through, with no managed-side range check.
      avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeDynamicModel_length_set(swigCPtr, value);
    } 
    get {
      return avdeccPINVOKE.la_avdecc_entity_model_MemoryObjectNodeDynamicModel_length_get(swigCPtr);
    } 
  }

  public MemoryObjectNodeDynamicModel() : this(avdeccPINVOKE.new_la_avdecc_entity_model_MemoryObjectNodeDynamicModel__SWIG_0(), true) {
  }

  public MemoryObjectNodeDynamicModel(MemoryObjectNodeDynamicModel other) : this(avdeccPINVOKE.new_la_avdecc_entity_model_MemoryObjectNodeDynamicModel__SWIG_1(MemoryObjectNodeDynamicModel.getCPtr(other)), true) {
    // Any error the native copy left pending is rethrown here, once the wrapper already holds the
    // returned pointer.
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
