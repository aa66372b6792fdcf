/*
 * Wraps a native clock domain node, exposing its static and dynamic models plus mediaClockChain, a
 * deque wrapper, each through avdeccControllerPINVOKE with swigCPtr. Ownership follows the
 * inherited swigCMemOwn flag. The flag is set when the node is built from a descriptor index and
 * passed in otherwise. It is cleared either by swigRelease or by the first Dispose that deletes
 * the native node.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class ClockDomainNode : EntityModelNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// swigCPtr holds the pointer from before the upcast, because this class's own native calls need
  /// it; the base keeps the upcast form.
  /// </summary>
  internal ClockDomainNode(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_ClockDomainNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ClockDomainNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Example: a node built with new ClockDomainNode(3) owns its object, so swigRelease returns its
  /// handle and leaves the wrapper disposed with a zero pointer. Calling swigRelease on it again
  /// throws, because the flag is now false.
  /// </summary>
  internal static HandleRef swigRelease(ClockDomainNode obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_ClockDomainNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.ClockDomainNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ClockDomainNode_staticModel_set(swigCPtr, la.avdecc.entity.model.ClockDomainNodeStaticModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ClockDomainNode_staticModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.ClockDomainNodeStaticModel(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.ClockDomainNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ClockDomainNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.ClockDomainNodeDynamicModel.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ClockDomainNode_dynamicModel_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new la.avdecc.entity.model.ClockDomainNodeDynamicModel(cPtr, false);
    } 
  }

  public MediaClockChainDeque mediaClockChain {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_ClockDomainNode_mediaClockChain_set(swigCPtr, MediaClockChainDeque.getCPtr(value));
    } 
    get {
      global::System.IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_ClockDomainNode_mediaClockChain_get(swigCPtr);
      // Returns null when the native side gives a zero pointer. Otherwise each read wraps the
      // pointer in a new MediaClockChainDeque with false as its ownership flag, so references from
      // separate reads are never equal.
      return (cPtr == global::System.IntPtr.Zero) ? null : new MediaClockChainDeque(cPtr, false);
    } 
  }

  public ClockDomainNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_ClockDomainNode(descriptorIndex), true) {
  }
}
}
