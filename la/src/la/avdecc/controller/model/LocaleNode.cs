/*
 * Lets managed code read and replace a native locale node's string map and static model; unlike
 * the entity and jack wrappers, it exposes no dynamic model. Each wrapper tracks its own native
 * pointer and relies on the base class flag to decide whether disposing deletes the native node.
 */
namespace la.avdecc.controller.model {

using System;
using System.Runtime.InteropServices;

public class LocaleNode : EntityModelNode {
  private HandleRef swigCPtr;

  internal LocaleNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_LocaleNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LocaleNode obj) {
    if (obj != null) return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// After this returns, the wrapper is disposed with a zero handle, so any later property access
  /// on it passes a null pointer to native code.
  /// </summary>
  internal static HandleRef swigRelease(LocaleNode obj) {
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
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_LocaleNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public StringNodeMap strings {
    set {
      // Only the value's handle is passed, so the value object must still hold a live pointer when
      // this runs.
      avdeccControllerPINVOKE.la_avdecc_controller_model_LocaleNode_strings_set(swigCPtr, StringNodeMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_LocaleNode_strings_get(swigCPtr);
      // The wrapper is built with ownership false and refers to data held inside this node, so it
      // should not outlive this node.
      return (cPtr == IntPtr.Zero) ? null : new StringNodeMap(cPtr, false);
    } 
  }

  public la.avdecc.entity.model.LocaleNodeStaticModel staticModel {
    set {
      avdeccControllerPINVOKE.la_avdecc_controller_model_LocaleNode_staticModel_set(swigCPtr, la.avdecc.entity.model.LocaleNodeStaticModel.getCPtr(value));
    } 
    get {
      IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_model_LocaleNode_staticModel_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new la.avdecc.entity.model.LocaleNodeStaticModel(cPtr, false);
    } 
  }

  public LocaleNode(ushort descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_LocaleNode(descriptorIndex), true) {
  }

}

}
