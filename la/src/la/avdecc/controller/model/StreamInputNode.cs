/*
 * Wraps a native stream input node, adding the input-side dynamic model to the static model and
 * redundancy flag inherited from StreamNode. Construction passes an upcast pointer to the base and
 * keeps the original here. Ownership lives in the inherited flag, and Dispose deletes the native
 * object only when that flag is set before handing on to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller.model {
public class StreamInputNode : StreamNode {
  private HandleRef swigCPtr;

  internal StreamInputNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_StreamInputNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamInputNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership: throws unless owned, clears the flag so the following Dispose deletes
  /// nothing, and returns the handle; null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(StreamInputNode obj) {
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
  /// The lock and the flag-first clearing stop two Dispose calls from both deleting the native
  /// object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_StreamInputNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.StreamInputNodeDynamicModel dynamicModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_StreamInputNode_dynamicModel_set(swigCPtr, la.avdecc.entity.model.StreamInputNodeDynamicModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_StreamInputNode_dynamicModel_get(swigCPtr);
      // The wrapper is built with cMemoryOwn false, so it never deletes the model held by this
      // node; a zero pointer yields null.
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.StreamInputNodeDynamicModel(cPtr, false);
    } 
  }

  /// <summary>
  /// Makes a new native node for the descriptor index and owns it.
  /// </summary>
  public StreamInputNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_StreamInputNode(descriptorIndex), true) {
  }
} // StreamInputNode
} // la.avdecc.controller.model
