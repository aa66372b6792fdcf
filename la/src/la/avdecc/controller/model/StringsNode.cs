/*
 * Wraps a native strings node and exposes only its static model. The public constructor creates
 * and owns a native node for a descriptor index. Dispose deletes that node only while the
 * ownership flag shared with EntityModelNode is set, and swigRelease clears the flag first to hand
 * the object off.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller.model {
public class StringsNode : EntityModelNode {
  private HandleRef swigCPtr;

  internal StringsNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_StringsNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringsNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when not owned; otherwise clears ownership before Dispose and returns the pointer for
  /// the caller to own.
  /// </summary>
  internal static HandleRef swigRelease(StringsNode obj) {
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
  /// Locked, and the flag is cleared before the delete, so no second call or base.Dispose frees it
  /// again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_StringsNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public la.avdecc.entity.model.StringsNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_StringsNode_staticModel_set(swigCPtr, la.avdecc.entity.model.StringsNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_StringsNode_staticModel_get(swigCPtr);
      // Non-owning wrapper; disposing it leaves the node's model in place, and a zero pointer
      // yields null.
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.StringsNodeStaticModel(cPtr, false);
    } 
  }

  /// <summary>
  /// Creates and owns a native node for the descriptor index.
  /// </summary>
  public StringsNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_StringsNode(descriptorIndex), true) {
  }
} // StringsNode
} // la.avdecc.controller.model
