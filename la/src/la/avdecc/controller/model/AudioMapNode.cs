/*
 * Wraps a native audio map node and exposes only its static model through avdeccControllerPINVOKE.
 * The two constructors, the pointer accessors and Dispose all share one ownership flag, which
 * decides whether this wrapper deletes the native node.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class AudioMapNode : EntityModelNode {
  private HandleRef swigCPtr;

  internal AudioMapNode(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_AudioMapNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AudioMapNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(AudioMapNode obj) {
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
  /// The lock keeps two threads disposing at once from both seeing an owned, non-zero pointer and
  /// deleting it twice. Zeroing swigCPtr makes every later call skip straight to the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_AudioMapNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.AudioMapNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_AudioMapNode_staticModel_set(swigCPtr, la.avdecc.entity.model.AudioMapNodeStaticModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_AudioMapNode_staticModel_get(swigCPtr);
      // Each read builds a new wrapper with false as its ownership flag, so two reads give two
      // distinct objects. A zero pointer yields null.
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.AudioMapNodeStaticModel(cPtr, false);
    } 
  }

  public AudioMapNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_AudioMapNode(descriptorIndex), true) {
  }
}
}
