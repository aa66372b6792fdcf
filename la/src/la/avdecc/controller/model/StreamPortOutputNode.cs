/*
 * Wraps a native stream port output node and adds only ownership handling to StreamPortNode, which
 * holds the clusters, maps, controls and models. The public constructor creates and owns a native
 * node. swigRelease passes ownership out by clearing the shared flag before disposing the wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller.model {
public class StreamPortOutputNode : StreamPortNode {
  private HandleRef swigCPtr;

  internal StreamPortOutputNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_StreamPortOutputNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StreamPortOutputNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless owned; the flag is cleared before Dispose so the native object is kept, and its
  /// pointer is returned.
  /// </summary>
  internal static HandleRef swigRelease(StreamPortOutputNode obj) {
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
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_StreamPortOutputNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates the native node for this descriptor index; true makes the wrapper its owner.
  /// </summary>
  public StreamPortOutputNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_StreamPortOutputNode(descriptorIndex), true) {
  }
} // StreamPortOutputNode
} // la.avdecc.controller.model
