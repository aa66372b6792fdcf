/*
 * Wraps the native redundant stream node that the input and output variants extend, exposing its
 * virtual name, the set of member stream indices and the primary stream index. There's no public
 * constructor, so instances come from native pointers or from derived classes, which pass their
 * upcast pointer here. Object-valued getters return wrappers that don't own the data.
 * primaryStreamIndex passes a plain ushort through one native call per access.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller.model {
public class RedundantStreamNode : VirtualNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// Internal: the caller supplies a native pointer and whether this wrapper owns it.
  /// </summary>
  internal RedundantStreamNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_RedundantStreamNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RedundantStreamNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(RedundantStreamNode obj) {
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
  /// Lock, then delete only when owned; clearing the flag first keeps later calls and base.Dispose
  /// from deleting the object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_RedundantStreamNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.AvdeccFixedString virtualName {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_RedundantStreamNode_virtualName_set(swigCPtr, la.avdecc.entity.model.AvdeccFixedString.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_RedundantStreamNode_virtualName_get(swigCPtr);
      // Non-owning wrapper, so disposing it never frees the name inside this node; a zero pointer
      // maps to null.
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.AvdeccFixedString(cPtr, false);
    } 
  }

  public RedundantStreamIndexSet redundantStreams {
    set {
      // A null value is sent as a zero handle through getCPtr.
      avdeccControllerPINVOKE.la_avdecc_controller_model_RedundantStreamNode_redundantStreams_set(swigCPtr, RedundantStreamIndexSet.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_RedundantStreamNode_redundantStreams_get(swigCPtr);
      // The set wrapper does not own the set, so disposing it leaves this node's data untouched.
      return (cPtr == IntPtr.Zero) ? null : new RedundantStreamIndexSet(cPtr, false);
    } 
  }

  /// <summary>
  /// Each get or set is a single native call; the wrapper caches nothing.
  /// </summary>
  public ushort primaryStreamIndex {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_RedundantStreamNode_primaryStreamIndex_set(swigCPtr, value);
    } 
    get {
      return avdeccControllerPINVOKE.la_avdecc_controller_model_RedundantStreamNode_primaryStreamIndex_get(swigCPtr);
    } 
  }

} // RedundantStreamNode
} // la.avdecc.controller.model
