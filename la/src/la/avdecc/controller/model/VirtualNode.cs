/*
 * Wraps a native virtual node as a subclass of Node and keeps two pointers. The upcast one goes to
 * the Node base, and the derived one here is used for VirtualNode calls and deletion.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class VirtualNode : Node {
  private HandleRef swigCPtr;

  internal VirtualNode(global::System.IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_VirtualNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VirtualNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(VirtualNode obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// When owned, deletes through the VirtualNode entry, clearing the ownership flag (which belongs
  /// to Node) before base.Dispose runs. It then zeroes its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_VirtualNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public uint virtualIndex { set { avdeccControllerPINVOKE.la_avdecc_controller_model_VirtualNode_virtualIndex_set(swigCPtr, value); } get { return avdeccControllerPINVOKE.la_avdecc_controller_model_VirtualNode_virtualIndex_get(swigCPtr); } 
  }

  /// <summary>
  /// descriptorType is passed as its ushort code, and the newly created native node is owned.
  /// </summary>
  public VirtualNode(la.avdecc.entity.model.DescriptorType descriptorType, uint virtualIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_VirtualNode(((ushort)descriptorType), virtualIndex), true) {
  }

}

}
