/*
 * Minimal wrapper for a native node that exposes only its descriptor type. It shows the full
 * ownership pattern in one place: a flag saying whether to delete, a finalizer, and Dispose.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class Node : IDisposable {
  public la.avdecc.entity.model.DescriptorType descriptorType {
    set {
      // The descriptor type goes to native code as a ushort and comes back cast from one.
      avdeccControllerPINVOKE.la_avdecc_controller_model_Node_descriptorType_set(swigCPtr, (ushort)value);
    } 
    get {
      return (la.avdecc.entity.model.DescriptorType)avdeccControllerPINVOKE.la_avdecc_controller_model_Node_descriptorType_get(swigCPtr);
    } 
  }

  internal Node(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Node obj) {
    if (obj != null) return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Calling this on a wrapper that does not own its object throws, since there is no ownership to
  /// hand over.
  /// </summary>
  internal static HandleRef swigRelease(Node obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~Node() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after an explicit dispose keeps the finalizer from running the same
  /// cleanup a second time.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_Node(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  public Node() : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_Node(), true) {
  }

}

}
