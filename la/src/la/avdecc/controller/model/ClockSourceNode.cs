/*
 * Wraps a native clock source node and gives access to its static and dynamic models through
 * property accessors that forward swigCPtr to avdeccControllerPINVOKE. The wrapper may or may not
 * own the native node. Dispose deletes the node only when it is owned, and swigRelease moves that
 * ownership to its caller.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class ClockSourceNode : EntityModelNode {
  private HandleRef swigCPtr;

  internal ClockSourceNode(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_ClockSourceNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClockSourceNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ClockSourceNode obj) {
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
  /// The steps run in order: take the lock, check for a live handle, clear the flag before the
  /// native delete, zero the handle, and call the base last. Repeating Dispose therefore never
  /// makes a second delete call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_ClockSourceNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.ClockSourceNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ClockSourceNode_staticModel_set(swigCPtr, la.avdecc.entity.model.ClockSourceNodeStaticModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ClockSourceNode_staticModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.ClockSourceNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.ClockSourceNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ClockSourceNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.ClockSourceNodeDynamicModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ClockSourceNode_dynamicModel_get(swigCPtr);
      // Yields null for a zero pointer. Otherwise it gives a new wrapper created with false as its
      // ownership flag.
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.ClockSourceNodeDynamicModel(cPtr, false);
    } 
  }

  /// <summary>
  /// The ushort index is forwarded unchanged to the native constructor, and true marks the result
  /// as owned by this wrapper.
  /// </summary>
  public ClockSourceNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_ClockSourceNode(descriptorIndex), true) {
  }
}
}
