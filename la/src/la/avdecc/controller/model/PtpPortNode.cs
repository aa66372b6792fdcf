/*
 * Wraps a native port node of the controller model so managed code can read and replace its static
 * and dynamic model parts. Each instance holds its own handle to the native object, next to the
 * upcast handle kept by EntityModelNode. The two share the inherited swigCMemOwn flag. Dispose
 * deletes the native object only while that flag is set, and swigRelease hands the object to the
 * caller by clearing the flag first. Property getters return wrappers that do not own what they
 * point to.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller.model {
public class PtpPortNode : EntityModelNode {
  /// <summary>
  /// Handle to this class's view of the native object; as a HandleRef it also keeps this wrapper
  /// reachable while a native call that receives it is running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast call, while this class keeps the
  /// original; both name one native object, whose ownership is recorded once in the shared
  /// cMemoryOwn flag.
  /// </summary>
  internal PtpPortNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_PtpPortNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PtpPortNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller: throws if this wrapper does not own the object, clears the flag
  /// before Dispose so Dispose leaves the native object alive, and returns the pointer it held; a
  /// null argument gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(PtpPortNode obj) {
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
  /// Runs under a lock on this object; the flag is cleared before the native delete, so a repeated
  /// Dispose, or base.Dispose with the same flag, finds nothing owned and deletes nothing twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_PtpPortNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.PtpPortNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_PtpPortNode_staticModel_set(swigCPtr, la.avdecc.entity.model.PtpPortNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_PtpPortNode_staticModel_get(swigCPtr);
      // Wrapped with cMemoryOwn false, so disposing the returned object never frees the model held
      // by this node; a zero pointer comes back as null.
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.PtpPortNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.PtpPortNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_PtpPortNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.PtpPortNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_PtpPortNode_dynamicModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.PtpPortNodeDynamicModel(cPtr, false);
    } 
  }

  /// <summary>
  /// Creates a native node for the given descriptor index and passes true, so this wrapper owns it
  /// and Dispose deletes it.
  /// </summary>
  public PtpPortNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_PtpPortNode(descriptorIndex), true) {
  }
} // PtpPortNode
} // la.avdecc.controller.model
