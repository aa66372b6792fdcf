/*
 * Wraps a native redundant stream input node and adds no data of its own to RedundantStreamNode,
 * only ownership handling. It keeps its own handle beside the base's upcast one. Dispose deletes
 * the native object only while the inherited ownership flag is set, then zeroes its handle and
 * calls the base.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller.model {
public class RedundantStreamInputNode : RedundantStreamNode {
  private HandleRef swigCPtr;

  internal RedundantStreamInputNode(IntPtr cPtr, bool cMemoryOwn) : base(avdeccControllerPINVOKE.la_avdecc_controller_model_RedundantStreamInputNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RedundantStreamInputNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership out: throws when not owned; otherwise clears the flag before Dispose so the
  /// native object survives, and returns the pointer.
  /// </summary>
  internal static HandleRef swigRelease(RedundantStreamInputNode obj) {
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
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_RedundantStreamInputNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The index here is a uint, where the stream, port and timing node constructors take a ushort.
  /// </summary>
  public RedundantStreamInputNode(uint descriptorIndex) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_RedundantStreamInputNode(descriptorIndex), true) {
  }
} // RedundantStreamInputNode
} // la.avdecc.controller.model
