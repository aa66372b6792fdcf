/*
 * Wraps a native stream port input node and adds only ownership handling to StreamPortNode, which
 * holds the clusters, maps, controls and models. The public constructor creates and owns a native
 * node. swigRelease passes ownership out by clearing the shared flag before disposing the wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller.model {
public class StreamPortInputNode : StreamPortNode {
  private HandleRef swigCPtr;

  internal StreamPortInputNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortInputNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamPortInputNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless owned; the flag is cleared before Dispose so the native object is kept, and its
  /// pointer is returned.
  /// </summary>
  internal static HandleRef swigRelease(StreamPortInputNode obj) {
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
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_StreamPortInputNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates the native node for this descriptor index; true makes the wrapper its owner.
  /// </summary>
  public StreamPortInputNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_StreamPortInputNode(descriptorIndex), true) {
  }
} // StreamPortInputNode
} // la.avdecc.controller.model
