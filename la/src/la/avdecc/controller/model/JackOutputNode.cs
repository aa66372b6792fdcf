/*
 * Wraps a native jack output node. It inherits controls and models from JackNode and adds only a
 * constructor keyed by descriptor index, along with the usual handle and ownership handling.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class JackOutputNode : JackNode {
  private HandleRef swigCPtr;

  internal JackOutputNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_JackOutputNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, which the native call receives as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(JackOutputNode obj) {
    if (obj != null) return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef swigRelease(JackOutputNode obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_JackOutputNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The new native node is owned by this wrapper and is deleted when the wrapper is disposed.
  /// </summary>
  public JackOutputNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_JackOutputNode(descriptorIndex), true) {
  }

}

}
