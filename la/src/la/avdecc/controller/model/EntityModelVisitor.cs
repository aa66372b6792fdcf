/*
 * Wraps a native visitor object in a managed class so that C# code can both call its visit
 * overloads and receive calls back from native code. Each public visit overload passes the handles
 * of its arguments to a matching entry point in avdeccControllerPINVOKE. It then rethrows any
 * exception the native side left pending. The public constructors create the native object and
 * then run SwigDirectorConnect. That method uses reflection to find which visit overloads the
 * runtime subclass overrides, wraps only those in delegates, and hands all 33 delegate slots to
 * native code in one call. When native code invokes a slot, the matching private
 * SwigDirectorMethodvisit__SWIG_n method wraps the raw pointers in managed node objects and calls
 * the virtual visit, which reaches the subclass override. The handle swigCPtr and the flag
 * swigCMemOwn together decide whether Dispose deletes the native object.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace la.avdecc.controller.model {

public class EntityModelVisitor : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef whose wrapper is this object, so the garbage collector
  /// keeps this object alive until any P/Invoke call receiving the handle returns. Dispose replaces
  /// it with a zero handle, and getCPtr then hands out that zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object. Dispose clears it
  /// before deleting, and swigRelease clears it before disposing, so the native delete runs at most
  /// once per wrapper. It is protected, so subclasses can read and change it.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Delegate slot for visit overload 0, filled by SwigDirectorConnect only when a subclass
  /// overrides that overload, otherwise left null. Native code gets only a function pointer to the
  /// delegate. Keeping the delegate in a field keeps it reachable as long as this object, so the
  /// garbage collector cannot reclaim it while native code may still call it. The fields up to
  /// swigDelegate32 do the same for overloads 1 to 32.
  /// </summary>
  private SwigDelegateEntityModelVisitor_0 swigDelegate0;
  private SwigDelegateEntityModelVisitor_1 swigDelegate1;
  private SwigDelegateEntityModelVisitor_2 swigDelegate2;
  private SwigDelegateEntityModelVisitor_3 swigDelegate3;
  private SwigDelegateEntityModelVisitor_4 swigDelegate4;
  private SwigDelegateEntityModelVisitor_5 swigDelegate5;
  private SwigDelegateEntityModelVisitor_6 swigDelegate6;
  private SwigDelegateEntityModelVisitor_7 swigDelegate7;
  private SwigDelegateEntityModelVisitor_8 swigDelegate8;
  private SwigDelegateEntityModelVisitor_9 swigDelegate9;
  private SwigDelegateEntityModelVisitor_10 swigDelegate10;
  private SwigDelegateEntityModelVisitor_11 swigDelegate11;
  private SwigDelegateEntityModelVisitor_12 swigDelegate12;
  private SwigDelegateEntityModelVisitor_13 swigDelegate13;
  private SwigDelegateEntityModelVisitor_14 swigDelegate14;
  private SwigDelegateEntityModelVisitor_15 swigDelegate15;
  private SwigDelegateEntityModelVisitor_16 swigDelegate16;
  private SwigDelegateEntityModelVisitor_17 swigDelegate17;
  private SwigDelegateEntityModelVisitor_18 swigDelegate18;
  private SwigDelegateEntityModelVisitor_19 swigDelegate19;
  private SwigDelegateEntityModelVisitor_20 swigDelegate20;
  private SwigDelegateEntityModelVisitor_21 swigDelegate21;
  private SwigDelegateEntityModelVisitor_22 swigDelegate22;
  private SwigDelegateEntityModelVisitor_23 swigDelegate23;
  private SwigDelegateEntityModelVisitor_24 swigDelegate24;
  private SwigDelegateEntityModelVisitor_25 swigDelegate25;
  private SwigDelegateEntityModelVisitor_26 swigDelegate26;
  private SwigDelegateEntityModelVisitor_27 swigDelegate27;
  private SwigDelegateEntityModelVisitor_28 swigDelegate28;
  private SwigDelegateEntityModelVisitor_29 swigDelegate29;
  private SwigDelegateEntityModelVisitor_30 swigDelegate30;
  private SwigDelegateEntityModelVisitor_31 swigDelegate31;
  private SwigDelegateEntityModelVisitor_32 swigDelegate32;

  /// <summary>
  /// Adopts an existing native pointer, and cMemoryOwn says whether Dispose should delete it. This
  /// constructor does not call SwigDirectorConnect, so a wrapper built this way registers no
  /// callbacks, even if it is a subclass instance.
  /// </summary>
  internal EntityModelVisitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Converts a wrapper to the handle form the native entry points expect. A null wrapper becomes a
  /// zero handle, so native code receives a null pointer. A disposed wrapper also yields a zero
  /// handle, because Dispose reset swigCPtr.
  /// </summary>
  internal static HandleRef getCPtr(EntityModelVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Takes ownership away from obj so the native side can keep its object. It throws
  /// ApplicationException when obj does not own its memory. Otherwise it clears the flag, disposes
  /// obj without deleting the native object, and returns the old handle. A null obj gives a zero
  /// handle.
  /// </summary>
  internal static HandleRef swigRelease(EntityModelVisitor obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The handle must be copied first, because the Dispose call below overwrites swigCPtr with a
      // zero handle.
      HandleRef ptr = obj.swigCPtr;
      // Clearing ownership before Dispose is what stops Dispose from calling the native delete.
      // Reversing these two steps would free the object that is about to be handed over.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. An owned
  /// native object is then deleted on the finalizer thread.
  /// </summary>
  ~EntityModelVisitor() {
    Dispose(false);
  }

  /// <summary>
  /// Deterministic cleanup. SuppressFinalize removes the finalizer's later, redundant pass, and a
  /// second Dispose call does nothing because the handle is already zero.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking on this serializes concurrent Dispose calls with each other and with the finalizer, so
  /// only one of them can see a non-zero handle and act on it. The disposing argument is not
  /// consulted, so both paths release the native object in the same way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so any later pass through here skips the
          // delete even if the handle has not yet been reset.
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_model_EntityModelVisitor(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the object. After disposal,
        // getCPtr hands native calls a zero pointer instead of the stale address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Calls the native visit entry point numbered 0 with this object's handle and the argument
  /// handles. A null argument reaches native code as a zero pointer via getCPtr. If the native side
  /// recorded an exception in SWIGPendingException during the call, it is retrieved and thrown
  /// here, after the call has returned. A subclass can override this method and native code will
  /// then call back into the override.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, EntityNode arg1) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_0(swigCPtr, ControlledEntity.getCPtr(arg0), EntityNode.getCPtr(arg1));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same forwarding and pending-exception pattern as the overload above, using native entry point
  /// 1. The arguments carry the entity, its entity node and a configuration node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, EntityNode arg1, ConfigurationNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_1(swigCPtr, ControlledEntity.getCPtr(arg0), EntityNode.getCPtr(arg1), ConfigurationNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 2 for an audio unit node, passing the configuration node that
  /// accompanies it.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, AudioUnitNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_2(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), AudioUnitNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 3 for a stream input node. Its parameter types differ from the
  /// overload below only in the third position, so the compiler picks between them by the static
  /// type of the third argument.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, StreamInputNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_3(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), StreamInputNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 4 for a stream output node, with the same entity and
  /// configuration arguments as the stream input overload.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, StreamOutputNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_4(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), StreamOutputNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 5 for a jack input node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, JackInputNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_5(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), JackInputNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 6 for a jack output node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, JackOutputNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_6(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), JackOutputNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 7. This overload takes a JackNode rather than the input or
  /// output jack types, together with a control node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, JackNode arg2, ControlNode arg3) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_7(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), JackNode.getCPtr(arg2), ControlNode.getCPtr(arg3));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 8 for an AVB interface node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, AvbInterfaceNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_8(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), AvbInterfaceNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 9 for a clock source node given directly under the
  /// configuration. Overload 21 also takes a clock source node, but there it comes after a clock
  /// domain node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, ClockSourceNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_9(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), ClockSourceNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 10 for a memory object node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, MemoryObjectNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_10(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), MemoryObjectNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 11 for a locale node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, LocaleNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_11(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), LocaleNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 12 for a strings node, passing the locale node it comes with.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, LocaleNode arg2, StringsNode arg3) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_12(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), LocaleNode.getCPtr(arg2), StringsNode.getCPtr(arg3));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 13 for a stream port input node, together with its audio unit
  /// node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, AudioUnitNode arg2, StreamPortInputNode arg3) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_13(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), AudioUnitNode.getCPtr(arg2), StreamPortInputNode.getCPtr(arg3));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 14 for a stream port output node, together with its audio unit
  /// node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, AudioUnitNode arg2, StreamPortOutputNode arg3) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_14(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), AudioUnitNode.getCPtr(arg2), StreamPortOutputNode.getCPtr(arg3));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 15 for an audio cluster node. The stream port argument here is
  /// typed as the general StreamPortNode, not the input or output port type.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, AudioUnitNode arg2, StreamPortNode arg3, AudioClusterNode arg4) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_15(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), AudioUnitNode.getCPtr(arg2), StreamPortNode.getCPtr(arg3), AudioClusterNode.getCPtr(arg4));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 16 for an audio map node. The entity, configuration, audio unit
  /// and stream port arguments are the same as in overload 15.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, AudioUnitNode arg2, StreamPortNode arg3, AudioMapNode arg4) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_16(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), AudioUnitNode.getCPtr(arg2), StreamPortNode.getCPtr(arg3), AudioMapNode.getCPtr(arg4));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 17 for a control node that comes with an audio unit and a
  /// stream port. Several overloads end in ControlNode and differ only in the arguments before it,
  /// so the full parameter list selects the overload.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, AudioUnitNode arg2, StreamPortNode arg3, ControlNode arg4) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_17(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), AudioUnitNode.getCPtr(arg2), StreamPortNode.getCPtr(arg3), ControlNode.getCPtr(arg4));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 18 for a control node that comes with an audio unit but no
  /// stream port.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, AudioUnitNode arg2, ControlNode arg3) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_18(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), AudioUnitNode.getCPtr(arg2), ControlNode.getCPtr(arg3));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 19 for a control node that comes only with the configuration.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, ControlNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_19(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), ControlNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 20 for a clock domain node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, ClockDomainNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_20(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), ClockDomainNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 21 for a clock source node given together with its clock domain
  /// node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, ClockDomainNode arg2, ClockSourceNode arg3) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_21(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), ClockDomainNode.getCPtr(arg2), ClockSourceNode.getCPtr(arg3));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 22 for a timing node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, TimingNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_22(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), TimingNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 23 for a PTP instance node given directly with the
  /// configuration.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, PtpInstanceNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_23(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), PtpInstanceNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 24 for a PTP instance node given together with a timing node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, TimingNode arg2, PtpInstanceNode arg3) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_24(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), TimingNode.getCPtr(arg2), PtpInstanceNode.getCPtr(arg3));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 25 for a control node given with a PTP instance node but no
  /// timing node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, PtpInstanceNode arg2, ControlNode arg3) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_25(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), PtpInstanceNode.getCPtr(arg2), ControlNode.getCPtr(arg3));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 26 for a PTP port node given with a PTP instance node but no
  /// timing node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, PtpInstanceNode arg2, PtpPortNode arg3) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_26(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), PtpInstanceNode.getCPtr(arg2), PtpPortNode.getCPtr(arg3));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 27. This is the five-argument form of the PTP control case,
  /// adding the timing node ahead of the PTP instance.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, TimingNode arg2, PtpInstanceNode arg3, ControlNode arg4) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_27(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), TimingNode.getCPtr(arg2), PtpInstanceNode.getCPtr(arg3), ControlNode.getCPtr(arg4));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 28. This is the five-argument form of the PTP port case, adding
  /// the timing node ahead of the PTP instance.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, TimingNode arg2, PtpInstanceNode arg3, PtpPortNode arg4) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_28(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), TimingNode.getCPtr(arg2), PtpInstanceNode.getCPtr(arg3), PtpPortNode.getCPtr(arg4));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 29 for a redundant stream input node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, RedundantStreamInputNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_29(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), RedundantStreamInputNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 30 for a redundant stream output node.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, RedundantStreamOutputNode arg2) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_30(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), RedundantStreamOutputNode.getCPtr(arg2));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 31 for a stream input node given with a RedundantStreamNode. It
  /// differs from overload 3 by having that extra argument.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, RedundantStreamNode arg2, StreamInputNode arg3) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_31(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), RedundantStreamNode.getCPtr(arg2), StreamInputNode.getCPtr(arg3));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards to native entry point 32 for a stream output node given with a RedundantStreamNode,
  /// the output counterpart of overload 31.
  /// </summary>
  public virtual void visit(ControlledEntity arg0, ConfigurationNode arg1, RedundantStreamNode arg2, StreamOutputNode arg3) {
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_32(swigCPtr, ControlledEntity.getCPtr(arg0), ConfigurationNode.getCPtr(arg1), RedundantStreamNode.getCPtr(arg2), StreamOutputNode.getCPtr(arg3));
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a fresh native visitor that this wrapper owns. The chained constructor sets swigCPtr
  /// first, which SwigDirectorConnect needs, because it registers the callbacks against that
  /// handle.
  /// </summary>
  public EntityModelVisitor() : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_EntityModelVisitor__SWIG_0(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds a new native visitor from arg0. swigRelease is evaluated before this object exists: it
  /// throws if arg0 does not own its native object, and otherwise strips arg0's ownership and
  /// disposes arg0, leaving arg0 with a zero handle. A null arg0 sends a zero handle to the native
  /// constructor. The pending-exception check runs after that constructor has returned and before
  /// the callbacks are registered.
  /// </summary>
  public EntityModelVisitor(EntityModelVisitor arg0) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_model_EntityModelVisitor__SWIG_1(EntityModelVisitor.swigRelease(arg0)), true) {
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Registers this instance's callbacks with the native object. For each of the 33 signatures in
  /// swigMethodTypes0 to swigMethodTypes32, it creates a delegate bound to this instance only when
  /// the runtime type overrides that visit overload. Slots for overloads that are not overridden
  /// stay null. For a plain EntityModelVisitor every slot is null, because the check below requires
  /// a declaring type that derives from EntityModelVisitor. The delegates are stored in the fields
  /// before being passed on, which keeps them alive.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateEntityModelVisitor_0(SwigDirectorMethodvisit__SWIG_0);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateEntityModelVisitor_1(SwigDirectorMethodvisit__SWIG_1);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateEntityModelVisitor_2(SwigDirectorMethodvisit__SWIG_2);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateEntityModelVisitor_3(SwigDirectorMethodvisit__SWIG_3);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateEntityModelVisitor_4(SwigDirectorMethodvisit__SWIG_4);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateEntityModelVisitor_5(SwigDirectorMethodvisit__SWIG_5);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateEntityModelVisitor_6(SwigDirectorMethodvisit__SWIG_6);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateEntityModelVisitor_7(SwigDirectorMethodvisit__SWIG_7);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateEntityModelVisitor_8(SwigDirectorMethodvisit__SWIG_8);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateEntityModelVisitor_9(SwigDirectorMethodvisit__SWIG_9);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateEntityModelVisitor_10(SwigDirectorMethodvisit__SWIG_10);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateEntityModelVisitor_11(SwigDirectorMethodvisit__SWIG_11);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateEntityModelVisitor_12(SwigDirectorMethodvisit__SWIG_12);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateEntityModelVisitor_13(SwigDirectorMethodvisit__SWIG_13);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes14))
      swigDelegate14 = new SwigDelegateEntityModelVisitor_14(SwigDirectorMethodvisit__SWIG_14);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes15))
      swigDelegate15 = new SwigDelegateEntityModelVisitor_15(SwigDirectorMethodvisit__SWIG_15);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes16))
      swigDelegate16 = new SwigDelegateEntityModelVisitor_16(SwigDirectorMethodvisit__SWIG_16);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes17))
      swigDelegate17 = new SwigDelegateEntityModelVisitor_17(SwigDirectorMethodvisit__SWIG_17);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes18))
      swigDelegate18 = new SwigDelegateEntityModelVisitor_18(SwigDirectorMethodvisit__SWIG_18);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes19))
      swigDelegate19 = new SwigDelegateEntityModelVisitor_19(SwigDirectorMethodvisit__SWIG_19);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes20))
      swigDelegate20 = new SwigDelegateEntityModelVisitor_20(SwigDirectorMethodvisit__SWIG_20);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes21))
      swigDelegate21 = new SwigDelegateEntityModelVisitor_21(SwigDirectorMethodvisit__SWIG_21);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes22))
      swigDelegate22 = new SwigDelegateEntityModelVisitor_22(SwigDirectorMethodvisit__SWIG_22);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes23))
      swigDelegate23 = new SwigDelegateEntityModelVisitor_23(SwigDirectorMethodvisit__SWIG_23);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes24))
      swigDelegate24 = new SwigDelegateEntityModelVisitor_24(SwigDirectorMethodvisit__SWIG_24);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes25))
      swigDelegate25 = new SwigDelegateEntityModelVisitor_25(SwigDirectorMethodvisit__SWIG_25);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes26))
      swigDelegate26 = new SwigDelegateEntityModelVisitor_26(SwigDirectorMethodvisit__SWIG_26);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes27))
      swigDelegate27 = new SwigDelegateEntityModelVisitor_27(SwigDirectorMethodvisit__SWIG_27);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes28))
      swigDelegate28 = new SwigDelegateEntityModelVisitor_28(SwigDirectorMethodvisit__SWIG_28);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes29))
      swigDelegate29 = new SwigDelegateEntityModelVisitor_29(SwigDirectorMethodvisit__SWIG_29);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes30))
      swigDelegate30 = new SwigDelegateEntityModelVisitor_30(SwigDirectorMethodvisit__SWIG_30);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes31))
      swigDelegate31 = new SwigDelegateEntityModelVisitor_31(SwigDirectorMethodvisit__SWIG_31);
    if (SwigDerivedClassHasMethod("visit", swigMethodTypes32))
      swigDelegate32 = new SwigDelegateEntityModelVisitor_32(SwigDirectorMethodvisit__SWIG_32);
    // All 33 slots go to native code in a single call. Their order must match the native slot
    // numbering 0 to 32: shifting one argument would make native code call back a delegate whose
    // parameter count or meaning does not match.
    avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15, swigDelegate16, swigDelegate17, swigDelegate18, swigDelegate19, swigDelegate20, swigDelegate21, swigDelegate22, swigDelegate23, swigDelegate24, swigDelegate25, swigDelegate26, swigDelegate27, swigDelegate28, swigDelegate29, swigDelegate30, swigDelegate31, swigDelegate32);
  }

  /// <summary>
  /// Reports whether the runtime type overrides a visit overload with exactly the given parameter
  /// types. It scans public and non-public instance methods. A candidate must match the name and
  /// the exact parameter types, be virtual, be declared in a subclass of EntityModelVisitor, and
  /// differ from its base definition. For example, suppose a class MyVisitor overrides only
  /// visit(ControlledEntity, EntityNode). For swigMethodTypes0, the scan finds MyVisitor's
  /// override, whose base definition is declared in EntityModelVisitor, so the result is true. For
  /// swigMethodTypes1 it finds only EntityModelVisitor's own method, which fails the subclass test,
  /// so the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethods(
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | 
      System.Reflection.BindingFlags.Instance).FirstOrDefault(
        (mi) => {
          // Guards the DeclaringType uses further down, which would fail on a method with no
          // declaring type.
          if (mi.DeclaringType == null) return false;
          if (mi.Name != methodName) return false;
          System.Reflection.ParameterInfo[] parRay = mi.GetParameters();
          // A different parameter count rules the method out before any types are compared.
          if (parRay.Length != methodTypes.Length) return false;
          bool parmsOk = true;
          // Types are compared for exact equality. An override's parameters are exactly the base
          // types, but a same-named method taking a more derived node type would not match and
          // would not register a callback.
          for (int i=0; i < parRay.Length; i++)
            if (parRay[i].ParameterType != methodTypes[i]) {
              parmsOk = false;
              break;
            }
          if (!parmsOk) return false;
          // Rejects non-virtual methods, such as a plain method that uses the same name and
          // parameters to hide the base method.
          if (!mi.IsVirtual) return false;
          // A method declared on EntityModelVisitor itself fails here, which is why an instance
          // with no overrides registers no callbacks.
          if (!mi.DeclaringType.IsSubclassOf(typeof(EntityModelVisitor))) return false;
          // GetBaseDefinition of a true override points at the method declared on
          // EntityModelVisitor, so the declaring types differ. A method declared with new virtual
          // is its own base definition and is rejected here. If the override sits in an
          // intermediate subclass, GetMethods returns that override and it still passes.
          if (mi.DeclaringType == mi.GetBaseDefinition().DeclaringType) return false;
          return true; // The method is overriden in a subclass
        } );
    return methodInfo != null;
  }

  /// <summary>
  /// Native-callable shape for slot 0. Every delegate type from here to
  /// SwigDelegateEntityModelVisitor_32 takes one raw pointer per parameter of the visit overload
  /// with the same number, and returns nothing.
  /// </summary>
  public delegate void SwigDelegateEntityModelVisitor_0(IntPtr arg0, IntPtr arg1);
  public delegate void SwigDelegateEntityModelVisitor_1(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_2(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_3(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_4(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_5(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_6(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_7(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3);
  public delegate void SwigDelegateEntityModelVisitor_8(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_9(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_10(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_11(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_12(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3);
  public delegate void SwigDelegateEntityModelVisitor_13(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3);
  public delegate void SwigDelegateEntityModelVisitor_14(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3);
  /// <summary>
  /// Slots 15 to 17 take five pointers each, matching the five-parameter visit overloads 15 to 17.
  /// Their fifth pointer becomes a cluster, map or control node respectively.
  /// </summary>
  public delegate void SwigDelegateEntityModelVisitor_15(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4);
  public delegate void SwigDelegateEntityModelVisitor_16(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4);
  public delegate void SwigDelegateEntityModelVisitor_17(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4);
  public delegate void SwigDelegateEntityModelVisitor_18(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3);
  public delegate void SwigDelegateEntityModelVisitor_19(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_20(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_21(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3);
  public delegate void SwigDelegateEntityModelVisitor_22(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_23(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_24(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3);
  public delegate void SwigDelegateEntityModelVisitor_25(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3);
  public delegate void SwigDelegateEntityModelVisitor_26(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3);
  public delegate void SwigDelegateEntityModelVisitor_27(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4);
  public delegate void SwigDelegateEntityModelVisitor_28(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4);
  public delegate void SwigDelegateEntityModelVisitor_29(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_30(IntPtr arg0, IntPtr arg1, IntPtr arg2);
  public delegate void SwigDelegateEntityModelVisitor_31(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3);
  public delegate void SwigDelegateEntityModelVisitor_32(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3);

  /// <summary>
  /// Parameter-type list that SwigDerivedClassHasMethod compares against visit overload 0. Entry n
  /// of these static arrays must list the same types, in the same order, as visit overload n, or
  /// the override check for slot n would never match. The arrays are shared by all instances.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ControlledEntity), typeof(EntityNode) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(ControlledEntity), typeof(EntityNode), typeof(ConfigurationNode) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(AudioUnitNode) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(StreamInputNode) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(StreamOutputNode) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(JackInputNode) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(JackOutputNode) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(JackNode), typeof(ControlNode) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(AvbInterfaceNode) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(ClockSourceNode) };
  private static Type[] swigMethodTypes10 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(MemoryObjectNode) };
  private static Type[] swigMethodTypes11 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(LocaleNode) };
  private static Type[] swigMethodTypes12 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(LocaleNode), typeof(StringsNode) };
  private static Type[] swigMethodTypes13 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(AudioUnitNode), typeof(StreamPortInputNode) };
  private static Type[] swigMethodTypes14 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(AudioUnitNode), typeof(StreamPortOutputNode) };
  /// <summary>
  /// Three five-element lists differ only in their last type. This is why exact per-position
  /// comparison is needed to tell overloads 15, 16 and 17 apart.
  /// </summary>
  private static Type[] swigMethodTypes15 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(AudioUnitNode), typeof(StreamPortNode), typeof(AudioClusterNode) };
  private static Type[] swigMethodTypes16 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(AudioUnitNode), typeof(StreamPortNode), typeof(AudioMapNode) };
  private static Type[] swigMethodTypes17 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(AudioUnitNode), typeof(StreamPortNode), typeof(ControlNode) };
  private static Type[] swigMethodTypes18 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(AudioUnitNode), typeof(ControlNode) };
  private static Type[] swigMethodTypes19 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(ControlNode) };
  private static Type[] swigMethodTypes20 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(ClockDomainNode) };
  private static Type[] swigMethodTypes21 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(ClockDomainNode), typeof(ClockSourceNode) };
  private static Type[] swigMethodTypes22 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(TimingNode) };
  private static Type[] swigMethodTypes23 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(PtpInstanceNode) };
  private static Type[] swigMethodTypes24 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(TimingNode), typeof(PtpInstanceNode) };
  private static Type[] swigMethodTypes25 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(PtpInstanceNode), typeof(ControlNode) };
  private static Type[] swigMethodTypes26 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(PtpInstanceNode), typeof(PtpPortNode) };
  private static Type[] swigMethodTypes27 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(TimingNode), typeof(PtpInstanceNode), typeof(ControlNode) };
  private static Type[] swigMethodTypes28 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(TimingNode), typeof(PtpInstanceNode), typeof(PtpPortNode) };
  private static Type[] swigMethodTypes29 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(RedundantStreamInputNode) };
  private static Type[] swigMethodTypes30 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(RedundantStreamOutputNode) };
  private static Type[] swigMethodTypes31 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(RedundantStreamNode), typeof(StreamInputNode) };
  private static Type[] swigMethodTypes32 = new Type[] { typeof(ControlledEntity), typeof(ConfigurationNode), typeof(RedundantStreamNode), typeof(StreamOutputNode) };
  /// <summary>
  /// Callback target for slot 0. It turns each pointer into a managed wrapper and calls the virtual
  /// visit, so the subclass override runs. A zero arg0 becomes null. The last argument, here arg1,
  /// is not checked and is wrapped even if it is zero. Each wrapper is built with false, which in
  /// this class's own constructor means the wrapper does not own the native object.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_0(IntPtr arg0, IntPtr arg1) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), new EntityNode(arg1, false));
  }

  /// <summary>
  /// Slot 1 callback. The entity and the entity node become null when their pointers are zero. The
  /// configuration node, which is the last argument, is wrapped as given.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_1(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new EntityNode(arg1, false), new ConfigurationNode(arg2, false));
  }

  /// <summary>
  /// Slot 2 callback. The entity and configuration are null-checked, and the audio unit pointer is
  /// wrapped as given.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_2(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new AudioUnitNode(arg2, false));
  }

  /// <summary>
  /// Slot 3 callback. It produces a StreamInputNode wrapper, so the call binds at compile time to
  /// visit overload 3 and not to the stream output overload.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_3(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new StreamInputNode(arg2, false));
  }

  /// <summary>
  /// Slot 4 callback. It wraps the last pointer as a StreamOutputNode, which selects visit overload
  /// 4.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_4(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new StreamOutputNode(arg2, false));
  }

  /// <summary>
  /// Slot 5 callback. It wraps the last pointer as a JackInputNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_5(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new JackInputNode(arg2, false));
  }

  /// <summary>
  /// Slot 6 callback. It wraps the last pointer as a JackOutputNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_6(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new JackOutputNode(arg2, false));
  }

  /// <summary>
  /// Slot 7 callback. The first three pointers may become null and the control node pointer is
  /// always wrapped. The third is wrapped as JackNode to match visit overload 7.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_7(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new JackNode(arg2, false), new ControlNode(arg3, false));
  }

  /// <summary>
  /// Slot 8 callback. It wraps the last pointer as an AvbInterfaceNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_8(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new AvbInterfaceNode(arg2, false));
  }

  /// <summary>
  /// Slot 9 callback. It wraps the last pointer as a ClockSourceNode, and passing three arguments
  /// selects overload 9 rather than overload 21.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_9(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new ClockSourceNode(arg2, false));
  }

  /// <summary>
  /// Slot 10 callback. It wraps the last pointer as a MemoryObjectNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_10(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new MemoryObjectNode(arg2, false));
  }

  /// <summary>
  /// Slot 11 callback. It wraps the last pointer as a LocaleNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_11(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new LocaleNode(arg2, false));
  }

  /// <summary>
  /// Slot 12 callback. A zero locale pointer becomes null, while the strings node is wrapped as
  /// given.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_12(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new LocaleNode(arg2, false), new StringsNode(arg3, false));
  }

  /// <summary>
  /// Slot 13 callback. A zero audio unit pointer becomes null, and the stream port input node is
  /// wrapped as given.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_13(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new AudioUnitNode(arg2, false), new StreamPortInputNode(arg3, false));
  }

  /// <summary>
  /// Slot 14 callback. It is the same as slot 13 except that the last pointer becomes a
  /// StreamPortOutputNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_14(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new AudioUnitNode(arg2, false), new StreamPortOutputNode(arg3, false));
  }

  /// <summary>
  /// Slot 15 callback. The first four pointers may become null. The stream port is wrapped as the
  /// general StreamPortNode so the call matches visit overload 15, and the cluster node is wrapped
  /// as given.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_15(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new AudioUnitNode(arg2, false), arg3 == IntPtr.Zero ? null : new StreamPortNode(arg3, false), new AudioClusterNode(arg4, false));
  }

  /// <summary>
  /// Slot 16 callback. It has the same four leading arguments as slot 15, and the last pointer
  /// becomes an AudioMapNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_16(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new AudioUnitNode(arg2, false), arg3 == IntPtr.Zero ? null : new StreamPortNode(arg3, false), new AudioMapNode(arg4, false));
  }

  /// <summary>
  /// Slot 17 callback. It has the same four leading arguments, and the last pointer becomes a
  /// ControlNode, selecting the five-argument control overload.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_17(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new AudioUnitNode(arg2, false), arg3 == IntPtr.Zero ? null : new StreamPortNode(arg3, false), new ControlNode(arg4, false));
  }

  /// <summary>
  /// Slot 18 callback. Four arguments with an AudioUnitNode third select overload 18 among the
  /// control overloads.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_18(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new AudioUnitNode(arg2, false), new ControlNode(arg3, false));
  }

  /// <summary>
  /// Slot 19 callback. Three arguments ending in ControlNode select overload 19.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_19(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new ControlNode(arg2, false));
  }

  /// <summary>
  /// Slot 20 callback. It wraps the last pointer as a ClockDomainNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_20(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new ClockDomainNode(arg2, false));
  }

  /// <summary>
  /// Slot 21 callback. A zero clock domain pointer becomes null, and the clock source node is
  /// wrapped as given.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_21(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new ClockDomainNode(arg2, false), new ClockSourceNode(arg3, false));
  }

  /// <summary>
  /// Slot 22 callback. It wraps the last pointer as a TimingNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_22(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new TimingNode(arg2, false));
  }

  /// <summary>
  /// Slot 23 callback. It wraps the last pointer as a PtpInstanceNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_23(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new PtpInstanceNode(arg2, false));
  }

  /// <summary>
  /// Slot 24 callback. A zero timing pointer becomes null, and the PTP instance is wrapped as
  /// given.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_24(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new TimingNode(arg2, false), new PtpInstanceNode(arg3, false));
  }

  /// <summary>
  /// Slot 25 callback. A zero PTP instance pointer becomes null, and the control node is wrapped as
  /// given.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_25(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new PtpInstanceNode(arg2, false), new ControlNode(arg3, false));
  }

  /// <summary>
  /// Slot 26 callback. A zero PTP instance pointer becomes null, and the PTP port node is wrapped
  /// as given.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_26(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new PtpInstanceNode(arg2, false), new PtpPortNode(arg3, false));
  }

  /// <summary>
  /// Slot 27 callback. The timing and PTP instance pointers may become null, and the control node
  /// is wrapped as given.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_27(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new TimingNode(arg2, false), arg3 == IntPtr.Zero ? null : new PtpInstanceNode(arg3, false), new ControlNode(arg4, false));
  }

  /// <summary>
  /// Slot 28 callback. It matches slot 27 except that the last pointer becomes a PtpPortNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_28(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new TimingNode(arg2, false), arg3 == IntPtr.Zero ? null : new PtpInstanceNode(arg3, false), new PtpPortNode(arg4, false));
  }

  /// <summary>
  /// Slot 29 callback. It wraps the last pointer as a RedundantStreamInputNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_29(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new RedundantStreamInputNode(arg2, false));
  }

  /// <summary>
  /// Slot 30 callback. It wraps the last pointer as a RedundantStreamOutputNode.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_30(IntPtr arg0, IntPtr arg1, IntPtr arg2) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), new RedundantStreamOutputNode(arg2, false));
  }

  /// <summary>
  /// Slot 31 callback. A zero RedundantStreamNode pointer becomes null, and the stream input node
  /// is wrapped as given. The extra argument keeps this call on overload 31 rather than overload 3.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_31(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new RedundantStreamNode(arg2, false), new StreamInputNode(arg3, false));
  }

  /// <summary>
  /// Slot 32 callback, the output counterpart of slot 31. The last pointer becomes a
  /// StreamOutputNode, selecting visit overload 32.
  /// </summary>
  private void SwigDirectorMethodvisit__SWIG_32(IntPtr arg0, IntPtr arg1, IntPtr arg2, IntPtr arg3) {
    visit(arg0 == IntPtr.Zero ? null : new ControlledEntity(arg0, false), arg1 == IntPtr.Zero ? null : new ConfigurationNode(arg1, false), arg2 == IntPtr.Zero ? null : new RedundantStreamNode(arg2, false), new StreamOutputNode(arg3, false));
  }

}

}
