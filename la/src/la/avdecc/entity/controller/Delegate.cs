/*
 * Wraps a native controller delegate in a managed class whose virtual callback methods a subclass
 * can override, and routes callbacks in both directions. Construction creates the native object.
 * SwigDirectorConnect then uses reflection and the swigMethodTypes signature tables to find which
 * of the 69 callbacks the runtime subclass overrides, builds a SwigDelegateDelegate_N instance
 * only for those, and hands every slot, nulls included, to the native side in one call. When
 * native code fires a connected callback, the matching SwigDirectorMethod* adapter turns raw
 * pointers and integers into managed wrappers and enums, then makes the virtual call that reaches
 * the override. Calling a public on* method directly from managed code instead forwards to the
 * native implementation through avdeccPINVOKE. The native pointer and its ownership flag are the
 * shared state that Dispose, swigRelease and every forwarding call rely on.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.entity.controller {

/// <summary>
/// Implements the usual disposable pattern around one native object. The callback methods are
/// virtual so that a subclass can override them. Only overridden methods get wired up for native
/// calls into managed code.
/// </summary>
public class Delegate : IDisposable {
  /// <summary>
  /// Handle to the native object. It starts as the pointer given to the internal constructor and
  /// becomes a zero handle once Dispose runs; after that, every forwarding call passes a zero
  /// pointer. Because this object is the HandleRef's wrapper, it stays reachable until each
  /// platform-invoke call that receives the handle returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. Dispose deletes only while the flag is
  /// true, and clears it first. swigRelease clears it to hand the pointer elsewhere without a
  /// delete. The field is protected, so derived classes can read it.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// One field per callback slot, numbered 0 through 68. Each matches the SwigDelegateDelegate type
  /// and swigMethodTypes array with the same number. A slot stays null unless the runtime class
  /// overrides that callback. Keeping the delegates in instance fields ties their lifetime to this
  /// object. This matters because the marshaler does not keep a delegate alive just because native
  /// code holds a function pointer made from it.
  /// </summary>
  private SwigDelegateDelegate_0 swigDelegate0;
  private SwigDelegateDelegate_1 swigDelegate1;
  private SwigDelegateDelegate_2 swigDelegate2;
  private SwigDelegateDelegate_3 swigDelegate3;
  private SwigDelegateDelegate_4 swigDelegate4;
  private SwigDelegateDelegate_5 swigDelegate5;
  private SwigDelegateDelegate_6 swigDelegate6;
  private SwigDelegateDelegate_7 swigDelegate7;
  private SwigDelegateDelegate_8 swigDelegate8;
  private SwigDelegateDelegate_9 swigDelegate9;
  private SwigDelegateDelegate_10 swigDelegate10;
  private SwigDelegateDelegate_11 swigDelegate11;
  private SwigDelegateDelegate_12 swigDelegate12;
  private SwigDelegateDelegate_13 swigDelegate13;
  private SwigDelegateDelegate_14 swigDelegate14;
  private SwigDelegateDelegate_15 swigDelegate15;
  private SwigDelegateDelegate_16 swigDelegate16;
  private SwigDelegateDelegate_17 swigDelegate17;
  private SwigDelegateDelegate_18 swigDelegate18;
  private SwigDelegateDelegate_19 swigDelegate19;
  private SwigDelegateDelegate_20 swigDelegate20;
  private SwigDelegateDelegate_21 swigDelegate21;
  private SwigDelegateDelegate_22 swigDelegate22;
  private SwigDelegateDelegate_23 swigDelegate23;
  private SwigDelegateDelegate_24 swigDelegate24;
  private SwigDelegateDelegate_25 swigDelegate25;
  private SwigDelegateDelegate_26 swigDelegate26;
  private SwigDelegateDelegate_27 swigDelegate27;
  private SwigDelegateDelegate_28 swigDelegate28;
  private SwigDelegateDelegate_29 swigDelegate29;
  private SwigDelegateDelegate_30 swigDelegate30;
  private SwigDelegateDelegate_31 swigDelegate31;
  private SwigDelegateDelegate_32 swigDelegate32;
  private SwigDelegateDelegate_33 swigDelegate33;
  private SwigDelegateDelegate_34 swigDelegate34;
  private SwigDelegateDelegate_35 swigDelegate35;
  private SwigDelegateDelegate_36 swigDelegate36;
  private SwigDelegateDelegate_37 swigDelegate37;
  private SwigDelegateDelegate_38 swigDelegate38;
  private SwigDelegateDelegate_39 swigDelegate39;
  private SwigDelegateDelegate_40 swigDelegate40;
  private SwigDelegateDelegate_41 swigDelegate41;
  private SwigDelegateDelegate_42 swigDelegate42;
  private SwigDelegateDelegate_43 swigDelegate43;
  private SwigDelegateDelegate_44 swigDelegate44;
  private SwigDelegateDelegate_45 swigDelegate45;
  private SwigDelegateDelegate_46 swigDelegate46;
  private SwigDelegateDelegate_47 swigDelegate47;
  private SwigDelegateDelegate_48 swigDelegate48;
  private SwigDelegateDelegate_49 swigDelegate49;
  private SwigDelegateDelegate_50 swigDelegate50;
  private SwigDelegateDelegate_51 swigDelegate51;
  private SwigDelegateDelegate_52 swigDelegate52;
  private SwigDelegateDelegate_53 swigDelegate53;
  private SwigDelegateDelegate_54 swigDelegate54;
  private SwigDelegateDelegate_55 swigDelegate55;
  private SwigDelegateDelegate_56 swigDelegate56;
  private SwigDelegateDelegate_57 swigDelegate57;
  private SwigDelegateDelegate_58 swigDelegate58;
  private SwigDelegateDelegate_59 swigDelegate59;
  private SwigDelegateDelegate_60 swigDelegate60;
  private SwigDelegateDelegate_61 swigDelegate61;
  private SwigDelegateDelegate_62 swigDelegate62;
  private SwigDelegateDelegate_63 swigDelegate63;
  private SwigDelegateDelegate_64 swigDelegate64;
  private SwigDelegateDelegate_65 swigDelegate65;
  private SwigDelegateDelegate_66 swigDelegate66;
  private SwigDelegateDelegate_67 swigDelegate67;
  private SwigDelegateDelegate_68 swigDelegate68;

  /// <summary>
  /// Adopts an existing native pointer without connecting any callbacks; cMemoryOwn decides whether
  /// Dispose will delete it. The public constructors chain here first, so swigCPtr is already set
  /// when SwigDirectorConnect passes it to native code. A zero cPtr is accepted and simply makes
  /// Dispose do nothing.
  /// </summary>
  internal Delegate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to pass to native code for obj, or a zero handle when obj is null, so
  /// callers can pass a null Delegate without checking first. For an object that has already been
  /// disposed, the result is also a zero handle, because Dispose resets swigCPtr.
  /// </summary>
  internal static HandleRef getCPtr(Delegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership of the native object out of obj and returns its handle; a null obj yields a
  /// zero handle. It throws ApplicationException when obj does not own its native object. This also
  /// means a second release from the same wrapper throws, since the first release cleared the flag.
  /// </summary>
  internal static HandleRef swigRelease(Delegate obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The handle is captured before Dispose runs, because Dispose replaces swigCPtr with a zero
      // handle. Reading obj.swigCPtr after the Dispose call would return nothing useful.
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose makes Dispose skip the native delete but still zero
      // swigCPtr. Afterwards obj no longer refers to the native object, and the returned handle is
      // the only reference the managed side keeps.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Finalizer path. It runs only if Dispose was never called, since Dispose suppresses
  /// finalization. It deletes the native object only when this wrapper still owns it.
  /// </summary>
  ~Delegate() {
    Dispose(false);
  }

  /// <summary>
  /// Explicit cleanup. After Dispose(true) the finalizer is suppressed: the native object has
  /// already been deleted or released, so a finalizer pass would only find a zero handle.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Shared by Dispose and the finalizer, and virtual so a derived class can add its own cleanup.
  /// It is idempotent: the first call deletes an owned native object and zeroes the handle, and any
  /// later call finds a zero handle and returns at once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // The lock serializes concurrent Dispose calls on the same instance, so the ownership check
    // and the native delete run at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete is called. If that call throws, a later
          // Dispose sees a nonzero handle but a false flag, so it skips the delete and only zeroes
          // the handle.
          swigCMemOwn = false;
          avdeccPINVOKE.delete_la_avdecc_entity_controller_Delegate(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned. A non-owning wrapper therefore
        // also stops passing the pointer to native code once it is disposed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Every public on* method by default forwards the call to the native implementation for this
  /// object. Each managed wrapper argument becomes its native handle through getCPtr, and a null
  /// argument becomes a zero pointer. A subclass overrides the method to receive the callback
  /// instead. SwigDirectorConnect detects that override and routes native calls to it.
  /// </summary>
  public virtual void onTransportError(Interface controller) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onTransportError(swigCPtr, Interface.getCPtr(controller));
  }

  /// <summary>
  /// After the native call returns, an exception that the native layer recorded as pending during
  /// the call is retrieved and rethrown here. Errors raised inside native code therefore surface as
  /// managed exceptions from this method. The forwarding methods below all repeat this check after
  /// their native call.
  /// </summary>
  public virtual void onEntityOnline(Interface controller, UniqueIdentifier entityID, Entity entity) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityOnline(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), Entity.getCPtr(entity));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same parameter list as onEntityOnline. Only the native entry point differs, so the two cannot
  /// be told apart by signature alone.
  /// </summary>
  public virtual void onEntityUpdate(Interface controller, UniqueIdentifier entityID, Entity entity) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityUpdate(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), Entity.getCPtr(entity));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes only the controller and the entity ID, with no Entity object. Both go to native code as
  /// handles; a null entityID is passed as a zero pointer.
  /// </summary>
  public virtual void onEntityOffline(Interface controller, UniqueIdentifier entityID) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityOffline(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The status enum is cast to ushort for the native call, so its underlying numeric value is what
  /// crosses the boundary; the matching adapter performs the reverse cast. flags is a wrapper
  /// passed by handle, while connectionCount goes across as a plain ushort. The five
  /// sniffed-response callbacks that follow share this exact parameter list.
  /// </summary>
  public virtual void onControllerConnectResponseSniffed(Interface controller, la.avdecc.entity.model.StreamIdentification talkerStream, la.avdecc.entity.model.StreamIdentification listenerStream, ushort connectionCount, ConnectionFlags flags, LocalEntity.ControlStatus status) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onControllerConnectResponseSniffed(swigCPtr, Interface.getCPtr(controller), la.avdecc.entity.model.StreamIdentification.getCPtr(talkerStream), la.avdecc.entity.model.StreamIdentification.getCPtr(listenerStream), connectionCount, ConnectionFlags.getCPtr(flags), (ushort)status);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onControllerDisconnectResponseSniffed(Interface controller, la.avdecc.entity.model.StreamIdentification talkerStream, la.avdecc.entity.model.StreamIdentification listenerStream, ushort connectionCount, ConnectionFlags flags, LocalEntity.ControlStatus status) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onControllerDisconnectResponseSniffed(swigCPtr, Interface.getCPtr(controller), la.avdecc.entity.model.StreamIdentification.getCPtr(talkerStream), la.avdecc.entity.model.StreamIdentification.getCPtr(listenerStream), connectionCount, ConnectionFlags.getCPtr(flags), (ushort)status);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onListenerConnectResponseSniffed(Interface controller, la.avdecc.entity.model.StreamIdentification talkerStream, la.avdecc.entity.model.StreamIdentification listenerStream, ushort connectionCount, ConnectionFlags flags, LocalEntity.ControlStatus status) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onListenerConnectResponseSniffed(swigCPtr, Interface.getCPtr(controller), la.avdecc.entity.model.StreamIdentification.getCPtr(talkerStream), la.avdecc.entity.model.StreamIdentification.getCPtr(listenerStream), connectionCount, ConnectionFlags.getCPtr(flags), (ushort)status);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onListenerDisconnectResponseSniffed(Interface controller, la.avdecc.entity.model.StreamIdentification talkerStream, la.avdecc.entity.model.StreamIdentification listenerStream, ushort connectionCount, ConnectionFlags flags, LocalEntity.ControlStatus status) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onListenerDisconnectResponseSniffed(swigCPtr, Interface.getCPtr(controller), la.avdecc.entity.model.StreamIdentification.getCPtr(talkerStream), la.avdecc.entity.model.StreamIdentification.getCPtr(listenerStream), connectionCount, ConnectionFlags.getCPtr(flags), (ushort)status);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same shape as the connect and disconnect variants above. The talker and listener stream
  /// identifications are both passed as handles, in that order, so swapping the two arguments at a
  /// call site compiles but sends them reversed.
  /// </summary>
  public virtual void onGetTalkerStreamStateResponseSniffed(Interface controller, la.avdecc.entity.model.StreamIdentification talkerStream, la.avdecc.entity.model.StreamIdentification listenerStream, ushort connectionCount, ConnectionFlags flags, LocalEntity.ControlStatus status) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onGetTalkerStreamStateResponseSniffed(swigCPtr, Interface.getCPtr(controller), la.avdecc.entity.model.StreamIdentification.getCPtr(talkerStream), la.avdecc.entity.model.StreamIdentification.getCPtr(listenerStream), connectionCount, ConnectionFlags.getCPtr(flags), (ushort)status);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onGetListenerStreamStateResponseSniffed(Interface controller, la.avdecc.entity.model.StreamIdentification talkerStream, la.avdecc.entity.model.StreamIdentification listenerStream, ushort connectionCount, ConnectionFlags flags, LocalEntity.ControlStatus status) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onGetListenerStreamStateResponseSniffed(swigCPtr, Interface.getCPtr(controller), la.avdecc.entity.model.StreamIdentification.getCPtr(talkerStream), la.avdecc.entity.model.StreamIdentification.getCPtr(listenerStream), connectionCount, ConnectionFlags.getCPtr(flags), (ushort)status);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the controller and entity ID only. It follows the same pending-exception check as the
  /// other forwarding methods.
  /// </summary>
  public virtual void onDeregisteredFromUnsolicitedNotifications(Interface controller, UniqueIdentifier entityID) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onDeregisteredFromUnsolicitedNotifications(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// descriptorType is a la.avdecc.entity.model.DescriptorType enum, sent to native code as its
  /// ushort value next to descriptorIndex. owningEntity is a second UniqueIdentifier passed by
  /// handle. onEntityReleased, onEntityLocked and onEntityUnlocked take the same shape; the lock
  /// pair uses lockingEntity in place of owningEntity.
  /// </summary>
  public virtual void onEntityAcquired(Interface controller, UniqueIdentifier entityID, UniqueIdentifier owningEntity, la.avdecc.entity.model.DescriptorType descriptorType, ushort descriptorIndex) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityAcquired(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), UniqueIdentifier.getCPtr(owningEntity), (ushort)descriptorType, descriptorIndex);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onEntityReleased(Interface controller, UniqueIdentifier entityID, UniqueIdentifier owningEntity, la.avdecc.entity.model.DescriptorType descriptorType, ushort descriptorIndex) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityReleased(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), UniqueIdentifier.getCPtr(owningEntity), (ushort)descriptorType, descriptorIndex);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onEntityLocked(Interface controller, UniqueIdentifier entityID, UniqueIdentifier lockingEntity, la.avdecc.entity.model.DescriptorType descriptorType, ushort descriptorIndex) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityLocked(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), UniqueIdentifier.getCPtr(lockingEntity), (ushort)descriptorType, descriptorIndex);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onEntityUnlocked(Interface controller, UniqueIdentifier entityID, UniqueIdentifier lockingEntity, la.avdecc.entity.model.DescriptorType descriptorType, ushort descriptorIndex) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityUnlocked(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), UniqueIdentifier.getCPtr(lockingEntity), (ushort)descriptorType, descriptorIndex);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// configurationIndex is passed by value as a ushort. No range check is made here, so any 0 to
  /// 65535 value reaches native code unchanged.
  /// </summary>
  public virtual void onConfigurationChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onConfigurationChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// streamFormat is a model wrapper passed by handle; a null streamFormat becomes a zero pointer
  /// in the native call. The output variant below is identical apart from its native entry point.
  /// </summary>
  public virtual void onStreamInputFormatChanged(Interface controller, UniqueIdentifier entityID, ushort streamIndex, la.avdecc.entity.model.StreamFormat streamFormat) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputFormatChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamIndex, la.avdecc.entity.model.StreamFormat.getCPtr(streamFormat));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamOutputFormatChanged(Interface controller, UniqueIdentifier entityID, ushort streamIndex, la.avdecc.entity.model.StreamFormat streamFormat) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputFormatChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamIndex, la.avdecc.entity.model.StreamFormat.getCPtr(streamFormat));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// numberOfMaps and mapIndex are forwarded unchanged as ushorts next to the mappings vector. This
  /// method does not compare them with the vector's size; the three values go across exactly as
  /// given.
  /// </summary>
  public virtual void onStreamPortInputAudioMappingsChanged(Interface controller, UniqueIdentifier entityID, ushort streamPortIndex, ushort numberOfMaps, ushort mapIndex, AudioMappingVector mappings) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortInputAudioMappingsChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamPortIndex, numberOfMaps, mapIndex, AudioMappingVector.getCPtr(mappings));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamPortOutputAudioMappingsChanged(Interface controller, UniqueIdentifier entityID, ushort streamPortIndex, ushort numberOfMaps, ushort mapIndex, AudioMappingVector mappings) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortOutputAudioMappingsChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamPortIndex, numberOfMaps, mapIndex, AudioMappingVector.getCPtr(mappings));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// fromGetStreamInfoResponse is marshaled as a plain bool next to the StreamInfo handle. Input
  /// and output variants differ only in their native entry point.
  /// </summary>
  public virtual void onStreamInputInfoChanged(Interface controller, UniqueIdentifier entityID, ushort streamIndex, la.avdecc.entity.model.StreamInfo info, bool fromGetStreamInfoResponse) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputInfoChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamIndex, la.avdecc.entity.model.StreamInfo.getCPtr(info), fromGetStreamInfoResponse);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamOutputInfoChanged(Interface controller, UniqueIdentifier entityID, ushort streamIndex, la.avdecc.entity.model.StreamInfo info, bool fromGetStreamInfoResponse) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputInfoChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamIndex, la.avdecc.entity.model.StreamInfo.getCPtr(info), fromGetStreamInfoResponse);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Name callbacks pass the new name as an la.avdecc.entity.model.AvdeccFixedString handle. The
  /// entity and entity-group variants take no index. onConfigurationNameChanged adds
  /// configurationIndex. Each variant after it takes configurationIndex followed by the index of
  /// the named item, in that order.
  /// </summary>
  public virtual void onEntityNameChanged(Interface controller, UniqueIdentifier entityID, la.avdecc.entity.model.AvdeccFixedString entityName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), la.avdecc.entity.model.AvdeccFixedString.getCPtr(entityName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onEntityGroupNameChanged(Interface controller, UniqueIdentifier entityID, la.avdecc.entity.model.AvdeccFixedString entityGroupName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityGroupNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), la.avdecc.entity.model.AvdeccFixedString.getCPtr(entityGroupName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onConfigurationNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, la.avdecc.entity.model.AvdeccFixedString configurationName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onConfigurationNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(configurationName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both indexes are ushorts. Swapping configurationIndex and audioUnitIndex at a call site would
  /// still compile, so the order shown here is the only guard.
  /// </summary>
  public virtual void onAudioUnitNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort audioUnitIndex, la.avdecc.entity.model.AvdeccFixedString audioUnitName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAudioUnitNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, audioUnitIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(audioUnitName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamInputNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort streamIndex, la.avdecc.entity.model.AvdeccFixedString streamName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, streamIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(streamName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamOutputNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort streamIndex, la.avdecc.entity.model.AvdeccFixedString streamName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, streamIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(streamName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onJackInputNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort jackIndex, la.avdecc.entity.model.AvdeccFixedString jackName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onJackInputNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, jackIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(jackName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onJackOutputNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort jackIndex, la.avdecc.entity.model.AvdeccFixedString jackName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onJackOutputNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, jackIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(jackName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onAvbInterfaceNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort avbInterfaceIndex, la.avdecc.entity.model.AvdeccFixedString avbInterfaceName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAvbInterfaceNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, avbInterfaceIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(avbInterfaceName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onClockSourceNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort clockSourceIndex, la.avdecc.entity.model.AvdeccFixedString clockSourceName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onClockSourceNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, clockSourceIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(clockSourceName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onMemoryObjectNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort memoryObjectIndex, la.avdecc.entity.model.AvdeccFixedString memoryObjectName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onMemoryObjectNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, memoryObjectIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(memoryObjectName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onAudioClusterNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort audioClusterIndex, la.avdecc.entity.model.AvdeccFixedString audioClusterName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAudioClusterNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, audioClusterIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(audioClusterName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onControlNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort controlIndex, la.avdecc.entity.model.AvdeccFixedString controlName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onControlNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, controlIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(controlName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onClockDomainNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort clockDomainIndex, la.avdecc.entity.model.AvdeccFixedString clockDomainName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onClockDomainNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, clockDomainIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(clockDomainName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onTimingNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort timingIndex, la.avdecc.entity.model.AvdeccFixedString timingName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onTimingNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, timingIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(timingName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onPtpInstanceNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort ptpInstanceIndex, la.avdecc.entity.model.AvdeccFixedString ptpInstanceName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onPtpInstanceNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, ptpInstanceIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(ptpInstanceName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onPtpPortNameChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort ptpPortIndex, la.avdecc.entity.model.AvdeccFixedString ptpPortName) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onPtpPortNameChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, ptpPortIndex, la.avdecc.entity.model.AvdeccFixedString.getCPtr(ptpPortName));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// associationID is a second UniqueIdentifier, passed by handle after entityID. A null for either
  /// one becomes a zero pointer.
  /// </summary>
  public virtual void onAssociationIDChanged(Interface controller, UniqueIdentifier entityID, UniqueIdentifier associationID) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAssociationIDChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), UniqueIdentifier.getCPtr(associationID));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// samplingRate is a model wrapper passed by handle. The video and sensor cluster variants below
  /// use the same layout with their own index name.
  /// </summary>
  public virtual void onAudioUnitSamplingRateChanged(Interface controller, UniqueIdentifier entityID, ushort audioUnitIndex, la.avdecc.entity.model.SamplingRate samplingRate) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAudioUnitSamplingRateChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), audioUnitIndex, la.avdecc.entity.model.SamplingRate.getCPtr(samplingRate));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onVideoClusterSamplingRateChanged(Interface controller, UniqueIdentifier entityID, ushort videoClusterIndex, la.avdecc.entity.model.SamplingRate samplingRate) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onVideoClusterSamplingRateChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), videoClusterIndex, la.avdecc.entity.model.SamplingRate.getCPtr(samplingRate));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onSensorClusterSamplingRateChanged(Interface controller, UniqueIdentifier entityID, ushort sensorClusterIndex, la.avdecc.entity.model.SamplingRate samplingRate) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onSensorClusterSamplingRateChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), sensorClusterIndex, la.avdecc.entity.model.SamplingRate.getCPtr(samplingRate));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Two plain ushort indexes, clockDomainIndex then clockSourceIndex. Both have the same type, so
  /// argument order is the only thing keeping them apart.
  /// </summary>
  public virtual void onClockSourceChanged(Interface controller, UniqueIdentifier entityID, ushort clockDomainIndex, ushort clockSourceIndex) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onClockSourceChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), clockDomainIndex, clockSourceIndex);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// packedControlValues is a MemoryBuffer passed by handle. This method does not inspect or unpack
  /// its contents.
  /// </summary>
  public virtual void onControlValuesChanged(Interface controller, UniqueIdentifier entityID, ushort controlIndex, MemoryBuffer packedControlValues) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onControlValuesChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), controlIndex, MemoryBuffer.getCPtr(packedControlValues));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Started and stopped callbacks for input and output streams take just a stream index after the
  /// entity ID. The four differ only in their native entry point.
  /// </summary>
  public virtual void onStreamInputStarted(Interface controller, UniqueIdentifier entityID, ushort streamIndex) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputStarted(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamIndex);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamOutputStarted(Interface controller, UniqueIdentifier entityID, ushort streamIndex) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputStarted(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamIndex);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamInputStopped(Interface controller, UniqueIdentifier entityID, ushort streamIndex) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputStopped(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamIndex);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamOutputStopped(Interface controller, UniqueIdentifier entityID, ushort streamIndex) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputStopped(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamIndex);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// info is an la.avdecc.entity.model.AvbInfo wrapper passed by handle, after the AVB interface
  /// index. onAsPathChanged below uses the same layout with an AsPath wrapper.
  /// </summary>
  public virtual void onAvbInfoChanged(Interface controller, UniqueIdentifier entityID, ushort avbInterfaceIndex, la.avdecc.entity.model.AvbInfo info) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAvbInfoChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), avbInterfaceIndex, la.avdecc.entity.model.AvbInfo.getCPtr(info));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onAsPathChanged(Interface controller, UniqueIdentifier entityID, ushort avbInterfaceIndex, la.avdecc.entity.model.AsPath asPath) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAsPathChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), avbInterfaceIndex, la.avdecc.entity.model.AsPath.getCPtr(asPath));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// validCounters is a flags wrapper and counters a DescriptorCounterArray, both passed by handle.
  /// The entity-level variant has no descriptor index. The four variants that follow add one before
  /// the flags, each with its own flags type.
  /// </summary>
  public virtual void onEntityCountersChanged(Interface controller, UniqueIdentifier entityID, EntityCounterValidFlags validCounters, DescriptorCounterArray counters) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityCountersChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), EntityCounterValidFlags.getCPtr(validCounters), DescriptorCounterArray.getCPtr(counters));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onAvbInterfaceCountersChanged(Interface controller, UniqueIdentifier entityID, ushort avbInterfaceIndex, AvbInterfaceCounterValidFlags validCounters, DescriptorCounterArray counters) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAvbInterfaceCountersChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), avbInterfaceIndex, AvbInterfaceCounterValidFlags.getCPtr(validCounters), DescriptorCounterArray.getCPtr(counters));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onClockDomainCountersChanged(Interface controller, UniqueIdentifier entityID, ushort clockDomainIndex, ClockDomainCounterValidFlags validCounters, DescriptorCounterArray counters) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onClockDomainCountersChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), clockDomainIndex, ClockDomainCounterValidFlags.getCPtr(validCounters), DescriptorCounterArray.getCPtr(counters));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamInputCountersChanged(Interface controller, UniqueIdentifier entityID, ushort streamIndex, StreamInputCounterValidFlags validCounters, DescriptorCounterArray counters) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputCountersChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamIndex, StreamInputCounterValidFlags.getCPtr(validCounters), DescriptorCounterArray.getCPtr(counters));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamOutputCountersChanged(Interface controller, UniqueIdentifier entityID, ushort streamIndex, StreamOutputCounterValidFlags validCounters, DescriptorCounterArray counters) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputCountersChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamIndex, StreamOutputCounterValidFlags.getCPtr(validCounters), DescriptorCounterArray.getCPtr(counters));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The added and removed mapping callbacks pass a stream port index and a mappings vector only.
  /// Unlike the changed variants above, they carry no numberOfMaps or mapIndex.
  /// </summary>
  public virtual void onStreamPortInputAudioMappingsAdded(Interface controller, UniqueIdentifier entityID, ushort streamPortIndex, AudioMappingVector mappings) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortInputAudioMappingsAdded(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamPortIndex, AudioMappingVector.getCPtr(mappings));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamPortOutputAudioMappingsAdded(Interface controller, UniqueIdentifier entityID, ushort streamPortIndex, AudioMappingVector mappings) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortOutputAudioMappingsAdded(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamPortIndex, AudioMappingVector.getCPtr(mappings));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamPortInputAudioMappingsRemoved(Interface controller, UniqueIdentifier entityID, ushort streamPortIndex, AudioMappingVector mappings) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortInputAudioMappingsRemoved(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamPortIndex, AudioMappingVector.getCPtr(mappings));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onStreamPortOutputAudioMappingsRemoved(Interface controller, UniqueIdentifier entityID, ushort streamPortIndex, AudioMappingVector mappings) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortOutputAudioMappingsRemoved(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamPortIndex, AudioMappingVector.getCPtr(mappings));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// length is a 64-bit ulong and crosses the boundary at full width. The configuration and memory
  /// object indexes are ushorts placed before it.
  /// </summary>
  public virtual void onMemoryObjectLengthChanged(Interface controller, UniqueIdentifier entityID, ushort configurationIndex, ushort memoryObjectIndex, ulong length) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onMemoryObjectLengthChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), configurationIndex, memoryObjectIndex, length);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// descriptorType is cast to ushort. Three ushorts then follow in fixed order: descriptorIndex,
  /// operationID and percentComplete. percentComplete is not range-checked here, so values above
  /// 100 pass through unchanged.
  /// </summary>
  public virtual void onOperationStatus(Interface controller, UniqueIdentifier entityID, la.avdecc.entity.model.DescriptorType descriptorType, ushort descriptorIndex, ushort operationID, ushort percentComplete) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onOperationStatus(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), (ushort)descriptorType, descriptorIndex, operationID, percentComplete);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// maxTransitTime is an std.chrono.nanoseconds wrapper passed by handle, not a raw integer.
  /// Callers build that wrapper rather than passing a count directly.
  /// </summary>
  public virtual void onMaxTransitTimeChanged(Interface controller, UniqueIdentifier entityID, ushort streamIndex, std.chrono.nanoseconds maxTransitTime) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onMaxTransitTimeChanged(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), streamIndex, std.chrono.nanoseconds.getCPtr(maxTransitTime));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onEntityIdentifyNotification(Interface controller, UniqueIdentifier entityID) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityIdentifyNotification(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Retry, timeout and unexpected-response callbacks carry only the controller and entity ID. They
  /// forward the same way as onEntityOffline.
  /// </summary>
  public virtual void onAecpRetry(Interface controller, UniqueIdentifier entityID) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAecpRetry(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onAecpTimeout(Interface controller, UniqueIdentifier entityID) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAecpTimeout(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onAecpUnexpectedResponse(Interface controller, UniqueIdentifier entityID) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAecpUnexpectedResponse(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// responseTime is an std.chrono.milliseconds wrapper passed by handle. This is unlike the
  /// nanoseconds wrapper used for onMaxTransitTimeChanged.
  /// </summary>
  public virtual void onAecpResponseTime(Interface controller, UniqueIdentifier entityID, std.chrono.milliseconds responseTime) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAecpResponseTime(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), std.chrono.milliseconds.getCPtr(responseTime));
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// sequenceID is passed by value as a ushort. This is the last of the 69 callbacks, and it pairs
  /// with slot 68.
  /// </summary>
  public virtual void onAemAecpUnsolicitedReceived(Interface controller, UniqueIdentifier entityID, ushort sequenceID) {
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAemAecpUnsolicitedReceived(swigCPtr, Interface.getCPtr(controller), UniqueIdentifier.getCPtr(entityID), sequenceID);
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates and owns a new native object, then connects callbacks. The chained constructor runs
  /// first, so swigCPtr is set before SwigDirectorConnect hands it to native code. GetType returns
  /// the runtime type even inside a base-class constructor. A subclass's overrides are therefore
  /// detected here, before the subclass's own constructor body has run.
  /// </summary>
  public Delegate() : this(avdeccPINVOKE.new_la_avdecc_entity_controller_Delegate__SWIG_0(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Creates an owned native object from arg0's native object; a null arg0 sends a zero handle. The
  /// pending-exception check runs before connecting. If native construction reported an error, the
  /// exception is thrown and no callbacks get connected.
  /// </summary>
  public Delegate(Delegate arg0) : this(avdeccPINVOKE.new_la_avdecc_entity_controller_Delegate__SWIG_1(Delegate.getCPtr(arg0)), true) {
    if (avdeccPINVOKE.SWIGPendingException.Pending) throw avdeccPINVOKE.SWIGPendingException.Retrieve();
    // Callbacks are chosen from this object's own runtime type, not taken from arg0. Overrides on
    // arg0's class therefore do not carry over to the copy unless the copy is of the same
    // subclass.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Runs once per construction. For each callback it asks SwigDerivedClassHasMethod whether the
  /// runtime type overrides that public method with exactly the parameter types in the matching
  /// swigMethodTypes array. Only then does it create a delegate bound to the private
  /// SwigDirectorMethod* adapter. For example, a subclass overriding only onEntityOnline and
  /// onEntityOffline gets swigDelegate1 and swigDelegate3 set, with the other 67 left null.
  /// </summary>
  private void SwigDirectorConnect() {
    // Each test uses a literal method name. Renaming a public callback without updating this
    // string would leave an override undetected and its slot null, with no error raised anywhere.
    if (SwigDerivedClassHasMethod("onTransportError", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDelegate_0(SwigDirectorMethodonTransportError);
    if (SwigDerivedClassHasMethod("onEntityOnline", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateDelegate_1(SwigDirectorMethodonEntityOnline);
    if (SwigDerivedClassHasMethod("onEntityUpdate", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateDelegate_2(SwigDirectorMethodonEntityUpdate);
    if (SwigDerivedClassHasMethod("onEntityOffline", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateDelegate_3(SwigDirectorMethodonEntityOffline);
    if (SwigDerivedClassHasMethod("onControllerConnectResponseSniffed", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateDelegate_4(SwigDirectorMethodonControllerConnectResponseSniffed);
    if (SwigDerivedClassHasMethod("onControllerDisconnectResponseSniffed", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateDelegate_5(SwigDirectorMethodonControllerDisconnectResponseSniffed);
    if (SwigDerivedClassHasMethod("onListenerConnectResponseSniffed", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateDelegate_6(SwigDirectorMethodonListenerConnectResponseSniffed);
    if (SwigDerivedClassHasMethod("onListenerDisconnectResponseSniffed", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateDelegate_7(SwigDirectorMethodonListenerDisconnectResponseSniffed);
    if (SwigDerivedClassHasMethod("onGetTalkerStreamStateResponseSniffed", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateDelegate_8(SwigDirectorMethodonGetTalkerStreamStateResponseSniffed);
    if (SwigDerivedClassHasMethod("onGetListenerStreamStateResponseSniffed", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateDelegate_9(SwigDirectorMethodonGetListenerStreamStateResponseSniffed);
    if (SwigDerivedClassHasMethod("onDeregisteredFromUnsolicitedNotifications", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateDelegate_10(SwigDirectorMethodonDeregisteredFromUnsolicitedNotifications);
    if (SwigDerivedClassHasMethod("onEntityAcquired", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateDelegate_11(SwigDirectorMethodonEntityAcquired);
    if (SwigDerivedClassHasMethod("onEntityReleased", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateDelegate_12(SwigDirectorMethodonEntityReleased);
    if (SwigDerivedClassHasMethod("onEntityLocked", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateDelegate_13(SwigDirectorMethodonEntityLocked);
    if (SwigDerivedClassHasMethod("onEntityUnlocked", swigMethodTypes14))
      swigDelegate14 = new SwigDelegateDelegate_14(SwigDirectorMethodonEntityUnlocked);
    if (SwigDerivedClassHasMethod("onConfigurationChanged", swigMethodTypes15))
      swigDelegate15 = new SwigDelegateDelegate_15(SwigDirectorMethodonConfigurationChanged);
    if (SwigDerivedClassHasMethod("onStreamInputFormatChanged", swigMethodTypes16))
      swigDelegate16 = new SwigDelegateDelegate_16(SwigDirectorMethodonStreamInputFormatChanged);
    if (SwigDerivedClassHasMethod("onStreamOutputFormatChanged", swigMethodTypes17))
      swigDelegate17 = new SwigDelegateDelegate_17(SwigDirectorMethodonStreamOutputFormatChanged);
    if (SwigDerivedClassHasMethod("onStreamPortInputAudioMappingsChanged", swigMethodTypes18))
      swigDelegate18 = new SwigDelegateDelegate_18(SwigDirectorMethodonStreamPortInputAudioMappingsChanged);
    if (SwigDerivedClassHasMethod("onStreamPortOutputAudioMappingsChanged", swigMethodTypes19))
      swigDelegate19 = new SwigDelegateDelegate_19(SwigDirectorMethodonStreamPortOutputAudioMappingsChanged);
    if (SwigDerivedClassHasMethod("onStreamInputInfoChanged", swigMethodTypes20))
      swigDelegate20 = new SwigDelegateDelegate_20(SwigDirectorMethodonStreamInputInfoChanged);
    if (SwigDerivedClassHasMethod("onStreamOutputInfoChanged", swigMethodTypes21))
      swigDelegate21 = new SwigDelegateDelegate_21(SwigDirectorMethodonStreamOutputInfoChanged);
    if (SwigDerivedClassHasMethod("onEntityNameChanged", swigMethodTypes22))
      swigDelegate22 = new SwigDelegateDelegate_22(SwigDirectorMethodonEntityNameChanged);
    if (SwigDerivedClassHasMethod("onEntityGroupNameChanged", swigMethodTypes23))
      swigDelegate23 = new SwigDelegateDelegate_23(SwigDirectorMethodonEntityGroupNameChanged);
    if (SwigDerivedClassHasMethod("onConfigurationNameChanged", swigMethodTypes24))
      swigDelegate24 = new SwigDelegateDelegate_24(SwigDirectorMethodonConfigurationNameChanged);
    if (SwigDerivedClassHasMethod("onAudioUnitNameChanged", swigMethodTypes25))
      swigDelegate25 = new SwigDelegateDelegate_25(SwigDirectorMethodonAudioUnitNameChanged);
    if (SwigDerivedClassHasMethod("onStreamInputNameChanged", swigMethodTypes26))
      swigDelegate26 = new SwigDelegateDelegate_26(SwigDirectorMethodonStreamInputNameChanged);
    if (SwigDerivedClassHasMethod("onStreamOutputNameChanged", swigMethodTypes27))
      swigDelegate27 = new SwigDelegateDelegate_27(SwigDirectorMethodonStreamOutputNameChanged);
    if (SwigDerivedClassHasMethod("onJackInputNameChanged", swigMethodTypes28))
      swigDelegate28 = new SwigDelegateDelegate_28(SwigDirectorMethodonJackInputNameChanged);
    if (SwigDerivedClassHasMethod("onJackOutputNameChanged", swigMethodTypes29))
      swigDelegate29 = new SwigDelegateDelegate_29(SwigDirectorMethodonJackOutputNameChanged);
    if (SwigDerivedClassHasMethod("onAvbInterfaceNameChanged", swigMethodTypes30))
      swigDelegate30 = new SwigDelegateDelegate_30(SwigDirectorMethodonAvbInterfaceNameChanged);
    if (SwigDerivedClassHasMethod("onClockSourceNameChanged", swigMethodTypes31))
      swigDelegate31 = new SwigDelegateDelegate_31(SwigDirectorMethodonClockSourceNameChanged);
    if (SwigDerivedClassHasMethod("onMemoryObjectNameChanged", swigMethodTypes32))
      swigDelegate32 = new SwigDelegateDelegate_32(SwigDirectorMethodonMemoryObjectNameChanged);
    if (SwigDerivedClassHasMethod("onAudioClusterNameChanged", swigMethodTypes33))
      swigDelegate33 = new SwigDelegateDelegate_33(SwigDirectorMethodonAudioClusterNameChanged);
    if (SwigDerivedClassHasMethod("onControlNameChanged", swigMethodTypes34))
      swigDelegate34 = new SwigDelegateDelegate_34(SwigDirectorMethodonControlNameChanged);
    if (SwigDerivedClassHasMethod("onClockDomainNameChanged", swigMethodTypes35))
      swigDelegate35 = new SwigDelegateDelegate_35(SwigDirectorMethodonClockDomainNameChanged);
    if (SwigDerivedClassHasMethod("onTimingNameChanged", swigMethodTypes36))
      swigDelegate36 = new SwigDelegateDelegate_36(SwigDirectorMethodonTimingNameChanged);
    if (SwigDerivedClassHasMethod("onPtpInstanceNameChanged", swigMethodTypes37))
      swigDelegate37 = new SwigDelegateDelegate_37(SwigDirectorMethodonPtpInstanceNameChanged);
    if (SwigDerivedClassHasMethod("onPtpPortNameChanged", swigMethodTypes38))
      swigDelegate38 = new SwigDelegateDelegate_38(SwigDirectorMethodonPtpPortNameChanged);
    if (SwigDerivedClassHasMethod("onAssociationIDChanged", swigMethodTypes39))
      swigDelegate39 = new SwigDelegateDelegate_39(SwigDirectorMethodonAssociationIDChanged);
    if (SwigDerivedClassHasMethod("onAudioUnitSamplingRateChanged", swigMethodTypes40))
      swigDelegate40 = new SwigDelegateDelegate_40(SwigDirectorMethodonAudioUnitSamplingRateChanged);
    if (SwigDerivedClassHasMethod("onVideoClusterSamplingRateChanged", swigMethodTypes41))
      swigDelegate41 = new SwigDelegateDelegate_41(SwigDirectorMethodonVideoClusterSamplingRateChanged);
    if (SwigDerivedClassHasMethod("onSensorClusterSamplingRateChanged", swigMethodTypes42))
      swigDelegate42 = new SwigDelegateDelegate_42(SwigDirectorMethodonSensorClusterSamplingRateChanged);
    if (SwigDerivedClassHasMethod("onClockSourceChanged", swigMethodTypes43))
      swigDelegate43 = new SwigDelegateDelegate_43(SwigDirectorMethodonClockSourceChanged);
    if (SwigDerivedClassHasMethod("onControlValuesChanged", swigMethodTypes44))
      swigDelegate44 = new SwigDelegateDelegate_44(SwigDirectorMethodonControlValuesChanged);
    if (SwigDerivedClassHasMethod("onStreamInputStarted", swigMethodTypes45))
      swigDelegate45 = new SwigDelegateDelegate_45(SwigDirectorMethodonStreamInputStarted);
    if (SwigDerivedClassHasMethod("onStreamOutputStarted", swigMethodTypes46))
      swigDelegate46 = new SwigDelegateDelegate_46(SwigDirectorMethodonStreamOutputStarted);
    if (SwigDerivedClassHasMethod("onStreamInputStopped", swigMethodTypes47))
      swigDelegate47 = new SwigDelegateDelegate_47(SwigDirectorMethodonStreamInputStopped);
    if (SwigDerivedClassHasMethod("onStreamOutputStopped", swigMethodTypes48))
      swigDelegate48 = new SwigDelegateDelegate_48(SwigDirectorMethodonStreamOutputStopped);
    if (SwigDerivedClassHasMethod("onAvbInfoChanged", swigMethodTypes49))
      swigDelegate49 = new SwigDelegateDelegate_49(SwigDirectorMethodonAvbInfoChanged);
    if (SwigDerivedClassHasMethod("onAsPathChanged", swigMethodTypes50))
      swigDelegate50 = new SwigDelegateDelegate_50(SwigDirectorMethodonAsPathChanged);
    if (SwigDerivedClassHasMethod("onEntityCountersChanged", swigMethodTypes51))
      swigDelegate51 = new SwigDelegateDelegate_51(SwigDirectorMethodonEntityCountersChanged);
    if (SwigDerivedClassHasMethod("onAvbInterfaceCountersChanged", swigMethodTypes52))
      swigDelegate52 = new SwigDelegateDelegate_52(SwigDirectorMethodonAvbInterfaceCountersChanged);
    if (SwigDerivedClassHasMethod("onClockDomainCountersChanged", swigMethodTypes53))
      swigDelegate53 = new SwigDelegateDelegate_53(SwigDirectorMethodonClockDomainCountersChanged);
    if (SwigDerivedClassHasMethod("onStreamInputCountersChanged", swigMethodTypes54))
      swigDelegate54 = new SwigDelegateDelegate_54(SwigDirectorMethodonStreamInputCountersChanged);
    if (SwigDerivedClassHasMethod("onStreamOutputCountersChanged", swigMethodTypes55))
      swigDelegate55 = new SwigDelegateDelegate_55(SwigDirectorMethodonStreamOutputCountersChanged);
    if (SwigDerivedClassHasMethod("onStreamPortInputAudioMappingsAdded", swigMethodTypes56))
      swigDelegate56 = new SwigDelegateDelegate_56(SwigDirectorMethodonStreamPortInputAudioMappingsAdded);
    if (SwigDerivedClassHasMethod("onStreamPortOutputAudioMappingsAdded", swigMethodTypes57))
      swigDelegate57 = new SwigDelegateDelegate_57(SwigDirectorMethodonStreamPortOutputAudioMappingsAdded);
    if (SwigDerivedClassHasMethod("onStreamPortInputAudioMappingsRemoved", swigMethodTypes58))
      swigDelegate58 = new SwigDelegateDelegate_58(SwigDirectorMethodonStreamPortInputAudioMappingsRemoved);
    if (SwigDerivedClassHasMethod("onStreamPortOutputAudioMappingsRemoved", swigMethodTypes59))
      swigDelegate59 = new SwigDelegateDelegate_59(SwigDirectorMethodonStreamPortOutputAudioMappingsRemoved);
    if (SwigDerivedClassHasMethod("onMemoryObjectLengthChanged", swigMethodTypes60))
      swigDelegate60 = new SwigDelegateDelegate_60(SwigDirectorMethodonMemoryObjectLengthChanged);
    if (SwigDerivedClassHasMethod("onOperationStatus", swigMethodTypes61))
      swigDelegate61 = new SwigDelegateDelegate_61(SwigDirectorMethodonOperationStatus);
    if (SwigDerivedClassHasMethod("onMaxTransitTimeChanged", swigMethodTypes62))
      swigDelegate62 = new SwigDelegateDelegate_62(SwigDirectorMethodonMaxTransitTimeChanged);
    if (SwigDerivedClassHasMethod("onEntityIdentifyNotification", swigMethodTypes63))
      swigDelegate63 = new SwigDelegateDelegate_63(SwigDirectorMethodonEntityIdentifyNotification);
    if (SwigDerivedClassHasMethod("onAecpRetry", swigMethodTypes64))
      swigDelegate64 = new SwigDelegateDelegate_64(SwigDirectorMethodonAecpRetry);
    if (SwigDerivedClassHasMethod("onAecpTimeout", swigMethodTypes65))
      swigDelegate65 = new SwigDelegateDelegate_65(SwigDirectorMethodonAecpTimeout);
    if (SwigDerivedClassHasMethod("onAecpUnexpectedResponse", swigMethodTypes66))
      swigDelegate66 = new SwigDelegateDelegate_66(SwigDirectorMethodonAecpUnexpectedResponse);
    if (SwigDerivedClassHasMethod("onAecpResponseTime", swigMethodTypes67))
      swigDelegate67 = new SwigDelegateDelegate_67(SwigDirectorMethodonAecpResponseTime);
    if (SwigDerivedClassHasMethod("onAemAecpUnsolicitedReceived", swigMethodTypes68))
      swigDelegate68 = new SwigDelegateDelegate_68(SwigDirectorMethodonAemAecpUnsolicitedReceived);
    // All 69 slots are passed positionally, in index order, null ones included; a null delegate is
    // marshaled as a null function pointer. The order here must match the parameter order of
    // la_avdecc_entity_controller_Delegate_director_connect. Inserting or reordering a callback
    // means changing the fields, this list and that declaration together.
    avdeccPINVOKE.la_avdecc_entity_controller_Delegate_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15, swigDelegate16, swigDelegate17, swigDelegate18, swigDelegate19, swigDelegate20, swigDelegate21, swigDelegate22, swigDelegate23, swigDelegate24, swigDelegate25, swigDelegate26, swigDelegate27, swigDelegate28, swigDelegate29, swigDelegate30, swigDelegate31, swigDelegate32, swigDelegate33, swigDelegate34, swigDelegate35, swigDelegate36, swigDelegate37, swigDelegate38, swigDelegate39, swigDelegate40, swigDelegate41, swigDelegate42, swigDelegate43, swigDelegate44, swigDelegate45, swigDelegate46, swigDelegate47, swigDelegate48, swigDelegate49, swigDelegate50, swigDelegate51, swigDelegate52, swigDelegate53, swigDelegate54, swigDelegate55, swigDelegate56, swigDelegate57, swigDelegate58, swigDelegate59, swigDelegate60, swigDelegate61, swigDelegate62, swigDelegate63, swigDelegate64, swigDelegate65, swigDelegate66, swigDelegate67, swigDelegate68);
  }

  /// <summary>
  /// Decides whether the runtime type overrides a callback. It returns true only for a method with
  /// the given name and exact parameter types that is virtual, declared in a proper subclass of
  /// Delegate, and whose base definition is declared elsewhere. Each call rescans every method, and
  /// SwigDirectorConnect makes 69 calls per construction.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The flags cover public and non-public instance methods of the runtime type and the methods
    // it inherits. Static methods are never considered, so a static method with a matching name
    // and parameters is not counted.
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      // Guards the DeclaringType checks further down against a null value.
      if (methodInfo.DeclaringType == null)
        continue;
      if (methodInfo.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
      // An overload with a different number of parameters is rejected before any types are
      // compared.
      if (parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        // Types must match exactly. A parameter of a base or derived type, or a ref or out form of
        // the same type, does not match, so such an overload is skipped and the slot stays null.
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      if (!parametersMatch)
        continue;
      // Example: class MyDelegate : Delegate overrides onEntityOnline(Interface, UniqueIdentifier,
      // Entity). The method's DeclaringType is MyDelegate, which IsSubclassOf(Delegate) accepts.
      // GetBaseDefinition's DeclaringType is Delegate, which differs from MyDelegate, so the
      // result is true. A method hidden with new virtual is its own base definition, so the last
      // test fails and it is not connected.
      if (methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(Delegate)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    // No override was found, so the slot stays null. For a plain Delegate instance this happens
    // for every callback: each method's declaring type is Delegate itself, and IsSubclassOf does
    // not count a type as its own subclass.
    return false;
  }

  /// <summary>
  /// Native code calls this when the onTransportError slot is connected. A zero controller pointer
  /// becomes null; otherwise it is wrapped in an Interface with the ownership flag false. The
  /// virtual call then reaches the subclass override, which is why this adapter was connected in
  /// the first place.
  /// </summary>
  private void SwigDirectorMethodonTransportError(IntPtr controller) {
    onTransportError((controller == IntPtr.Zero) ? null : new Interface(controller, false));
  }

  /// <summary>
  /// entityID is wrapped with the ownership flag true, while controller and entity use false; most
  /// adapters below repeat this split. Only controller gets the zero-pointer test. The entityID and
  /// entity wrappers are created even when their pointers are zero.
  /// </summary>
  private void SwigDirectorMethodonEntityOnline(IntPtr controller, IntPtr entityID, IntPtr entity) {
    onEntityOnline((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), new Entity(entity, false));
  }

  private void SwigDirectorMethodonEntityUpdate(IntPtr controller, IntPtr entityID, IntPtr entity) {
    onEntityUpdate((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), new Entity(entity, false));
  }

  private void SwigDirectorMethodonEntityOffline(IntPtr controller, IntPtr entityID) {
    onEntityOffline((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true));
  }

  /// <summary>
  /// status arrives as int and is narrowed to ushort before the enum cast. In the default unchecked
  /// context only the low 16 bits survive, so an int of 65537 becomes ushort 1 and then the enum
  /// value 1. ConnectionFlags is wrapped with ownership true, and both stream identifications with
  /// false.
  /// </summary>
  private void SwigDirectorMethodonControllerConnectResponseSniffed(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status) {
    onControllerConnectResponseSniffed((controller == IntPtr.Zero) ? null : new Interface(controller, false), new la.avdecc.entity.model.StreamIdentification(talkerStream, false), new la.avdecc.entity.model.StreamIdentification(listenerStream, false), connectionCount, new ConnectionFlags(flags, true), (LocalEntity.ControlStatus)(ushort)status);
  }

  private void SwigDirectorMethodonControllerDisconnectResponseSniffed(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status) {
    onControllerDisconnectResponseSniffed((controller == IntPtr.Zero) ? null : new Interface(controller, false), new la.avdecc.entity.model.StreamIdentification(talkerStream, false), new la.avdecc.entity.model.StreamIdentification(listenerStream, false), connectionCount, new ConnectionFlags(flags, true), (LocalEntity.ControlStatus)(ushort)status);
  }

  private void SwigDirectorMethodonListenerConnectResponseSniffed(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status) {
    onListenerConnectResponseSniffed((controller == IntPtr.Zero) ? null : new Interface(controller, false), new la.avdecc.entity.model.StreamIdentification(talkerStream, false), new la.avdecc.entity.model.StreamIdentification(listenerStream, false), connectionCount, new ConnectionFlags(flags, true), (LocalEntity.ControlStatus)(ushort)status);
  }

  private void SwigDirectorMethodonListenerDisconnectResponseSniffed(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status) {
    onListenerDisconnectResponseSniffed((controller == IntPtr.Zero) ? null : new Interface(controller, false), new la.avdecc.entity.model.StreamIdentification(talkerStream, false), new la.avdecc.entity.model.StreamIdentification(listenerStream, false), connectionCount, new ConnectionFlags(flags, true), (LocalEntity.ControlStatus)(ushort)status);
  }

  private void SwigDirectorMethodonGetTalkerStreamStateResponseSniffed(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status) {
    onGetTalkerStreamStateResponseSniffed((controller == IntPtr.Zero) ? null : new Interface(controller, false), new la.avdecc.entity.model.StreamIdentification(talkerStream, false), new la.avdecc.entity.model.StreamIdentification(listenerStream, false), connectionCount, new ConnectionFlags(flags, true), (LocalEntity.ControlStatus)(ushort)status);
  }

  private void SwigDirectorMethodonGetListenerStreamStateResponseSniffed(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status) {
    onGetListenerStreamStateResponseSniffed((controller == IntPtr.Zero) ? null : new Interface(controller, false), new la.avdecc.entity.model.StreamIdentification(talkerStream, false), new la.avdecc.entity.model.StreamIdentification(listenerStream, false), connectionCount, new ConnectionFlags(flags, true), (LocalEntity.ControlStatus)(ushort)status);
  }

  private void SwigDirectorMethodonDeregisteredFromUnsolicitedNotifications(IntPtr controller, IntPtr entityID) {
    onDeregisteredFromUnsolicitedNotifications((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true));
  }

  /// <summary>
  /// descriptorType takes the same int to ushort to enum path as status above. Both entityID and
  /// owningEntity are wrapped with ownership true, and descriptorIndex passes through unchanged.
  /// </summary>
  private void SwigDirectorMethodonEntityAcquired(IntPtr controller, IntPtr entityID, IntPtr owningEntity, int descriptorType, ushort descriptorIndex) {
    onEntityAcquired((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), new UniqueIdentifier(owningEntity, true), (la.avdecc.entity.model.DescriptorType)(ushort)descriptorType, descriptorIndex);
  }

  private void SwigDirectorMethodonEntityReleased(IntPtr controller, IntPtr entityID, IntPtr owningEntity, int descriptorType, ushort descriptorIndex) {
    onEntityReleased((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), new UniqueIdentifier(owningEntity, true), (la.avdecc.entity.model.DescriptorType)(ushort)descriptorType, descriptorIndex);
  }

  private void SwigDirectorMethodonEntityLocked(IntPtr controller, IntPtr entityID, IntPtr lockingEntity, int descriptorType, ushort descriptorIndex) {
    // lockingEntity takes the place of owningEntity and is wrapped the same way, with ownership
    // true. The lock and unlock adapters otherwise mirror acquire and release.
    onEntityLocked((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), new UniqueIdentifier(lockingEntity, true), (la.avdecc.entity.model.DescriptorType)(ushort)descriptorType, descriptorIndex);
  }

  private void SwigDirectorMethodonEntityUnlocked(IntPtr controller, IntPtr entityID, IntPtr lockingEntity, int descriptorType, ushort descriptorIndex) {
    onEntityUnlocked((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), new UniqueIdentifier(lockingEntity, true), (la.avdecc.entity.model.DescriptorType)(ushort)descriptorType, descriptorIndex);
  }

  private void SwigDirectorMethodonConfigurationChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex) {
    // configurationIndex arrives as a ushort and is passed on as is; only the controller and
    // entity ID are wrapped.
    onConfigurationChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex);
  }

  private void SwigDirectorMethodonStreamInputFormatChanged(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr streamFormat) {
    // The StreamFormat wrapper is created with ownership true. This is unlike the StreamInfo and
    // name wrappers below, which pass false.
    onStreamInputFormatChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamIndex, new la.avdecc.entity.model.StreamFormat(streamFormat, true));
  }

  private void SwigDirectorMethodonStreamOutputFormatChanged(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr streamFormat) {
    onStreamOutputFormatChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamIndex, new la.avdecc.entity.model.StreamFormat(streamFormat, true));
  }

  private void SwigDirectorMethodonStreamPortInputAudioMappingsChanged(IntPtr controller, IntPtr entityID, ushort streamPortIndex, ushort numberOfMaps, ushort mapIndex, IntPtr mappings) {
    // The mappings vector is wrapped with ownership false. numberOfMaps and mapIndex are handed to
    // the override exactly as they arrived.
    onStreamPortInputAudioMappingsChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamPortIndex, numberOfMaps, mapIndex, new AudioMappingVector(mappings, false));
  }

  private void SwigDirectorMethodonStreamPortOutputAudioMappingsChanged(IntPtr controller, IntPtr entityID, ushort streamPortIndex, ushort numberOfMaps, ushort mapIndex, IntPtr mappings) {
    onStreamPortOutputAudioMappingsChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamPortIndex, numberOfMaps, mapIndex, new AudioMappingVector(mappings, false));
  }

  private void SwigDirectorMethodonStreamInputInfoChanged(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr info, bool fromGetStreamInfoResponse) {
    // StreamInfo is wrapped with ownership false, and the bool flag passes straight through to the
    // override.
    onStreamInputInfoChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamIndex, new la.avdecc.entity.model.StreamInfo(info, false), fromGetStreamInfoResponse);
  }

  private void SwigDirectorMethodonStreamOutputInfoChanged(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr info, bool fromGetStreamInfoResponse) {
    onStreamOutputInfoChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamIndex, new la.avdecc.entity.model.StreamInfo(info, false), fromGetStreamInfoResponse);
  }

  private void SwigDirectorMethodonEntityNameChanged(IntPtr controller, IntPtr entityID, IntPtr entityName) {
    // Each name adapter wraps the name pointer in an AvdeccFixedString with ownership false. It
    // passes any configuration and item indexes through in the order they arrived.
    onEntityNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), new la.avdecc.entity.model.AvdeccFixedString(entityName, false));
  }

  private void SwigDirectorMethodonEntityGroupNameChanged(IntPtr controller, IntPtr entityID, IntPtr entityGroupName) {
    onEntityGroupNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), new la.avdecc.entity.model.AvdeccFixedString(entityGroupName, false));
  }

  private void SwigDirectorMethodonConfigurationNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, IntPtr configurationName) {
    onConfigurationNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, new la.avdecc.entity.model.AvdeccFixedString(configurationName, false));
  }

  private void SwigDirectorMethodonAudioUnitNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort audioUnitIndex, IntPtr audioUnitName) {
    onAudioUnitNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, audioUnitIndex, new la.avdecc.entity.model.AvdeccFixedString(audioUnitName, false));
  }

  private void SwigDirectorMethodonStreamInputNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort streamIndex, IntPtr streamName) {
    onStreamInputNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, streamIndex, new la.avdecc.entity.model.AvdeccFixedString(streamName, false));
  }

  private void SwigDirectorMethodonStreamOutputNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort streamIndex, IntPtr streamName) {
    onStreamOutputNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, streamIndex, new la.avdecc.entity.model.AvdeccFixedString(streamName, false));
  }

  private void SwigDirectorMethodonJackInputNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort jackIndex, IntPtr jackName) {
    onJackInputNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, jackIndex, new la.avdecc.entity.model.AvdeccFixedString(jackName, false));
  }

  private void SwigDirectorMethodonJackOutputNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort jackIndex, IntPtr jackName) {
    onJackOutputNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, jackIndex, new la.avdecc.entity.model.AvdeccFixedString(jackName, false));
  }

  private void SwigDirectorMethodonAvbInterfaceNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort avbInterfaceIndex, IntPtr avbInterfaceName) {
    onAvbInterfaceNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, avbInterfaceIndex, new la.avdecc.entity.model.AvdeccFixedString(avbInterfaceName, false));
  }

  private void SwigDirectorMethodonClockSourceNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort clockSourceIndex, IntPtr clockSourceName) {
    onClockSourceNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, clockSourceIndex, new la.avdecc.entity.model.AvdeccFixedString(clockSourceName, false));
  }

  private void SwigDirectorMethodonMemoryObjectNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort memoryObjectIndex, IntPtr memoryObjectName) {
    onMemoryObjectNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, memoryObjectIndex, new la.avdecc.entity.model.AvdeccFixedString(memoryObjectName, false));
  }

  private void SwigDirectorMethodonAudioClusterNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort audioClusterIndex, IntPtr audioClusterName) {
    onAudioClusterNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, audioClusterIndex, new la.avdecc.entity.model.AvdeccFixedString(audioClusterName, false));
  }

  private void SwigDirectorMethodonControlNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort controlIndex, IntPtr controlName) {
    onControlNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, controlIndex, new la.avdecc.entity.model.AvdeccFixedString(controlName, false));
  }

  private void SwigDirectorMethodonClockDomainNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort clockDomainIndex, IntPtr clockDomainName) {
    onClockDomainNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, clockDomainIndex, new la.avdecc.entity.model.AvdeccFixedString(clockDomainName, false));
  }

  private void SwigDirectorMethodonTimingNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort timingIndex, IntPtr timingName) {
    onTimingNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, timingIndex, new la.avdecc.entity.model.AvdeccFixedString(timingName, false));
  }

  private void SwigDirectorMethodonPtpInstanceNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort ptpInstanceIndex, IntPtr ptpInstanceName) {
    onPtpInstanceNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, ptpInstanceIndex, new la.avdecc.entity.model.AvdeccFixedString(ptpInstanceName, false));
  }

  private void SwigDirectorMethodonPtpPortNameChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort ptpPortIndex, IntPtr ptpPortName) {
    onPtpPortNameChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, ptpPortIndex, new la.avdecc.entity.model.AvdeccFixedString(ptpPortName, false));
  }

  private void SwigDirectorMethodonAssociationIDChanged(IntPtr controller, IntPtr entityID, IntPtr associationID) {
    // associationID gets its own UniqueIdentifier wrapper with ownership true, the same as
    // entityID.
    onAssociationIDChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), new UniqueIdentifier(associationID, true));
  }

  private void SwigDirectorMethodonAudioUnitSamplingRateChanged(IntPtr controller, IntPtr entityID, ushort audioUnitIndex, IntPtr samplingRate) {
    // SamplingRate is wrapped with ownership true. The video and sensor cluster adapters do the
    // same.
    onAudioUnitSamplingRateChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), audioUnitIndex, new la.avdecc.entity.model.SamplingRate(samplingRate, true));
  }

  private void SwigDirectorMethodonVideoClusterSamplingRateChanged(IntPtr controller, IntPtr entityID, ushort videoClusterIndex, IntPtr samplingRate) {
    onVideoClusterSamplingRateChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), videoClusterIndex, new la.avdecc.entity.model.SamplingRate(samplingRate, true));
  }

  private void SwigDirectorMethodonSensorClusterSamplingRateChanged(IntPtr controller, IntPtr entityID, ushort sensorClusterIndex, IntPtr samplingRate) {
    onSensorClusterSamplingRateChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), sensorClusterIndex, new la.avdecc.entity.model.SamplingRate(samplingRate, true));
  }

  private void SwigDirectorMethodonClockSourceChanged(IntPtr controller, IntPtr entityID, ushort clockDomainIndex, ushort clockSourceIndex) {
    // Both indexes arrive as ushorts and are passed on in the same order, with no conversion.
    onClockSourceChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), clockDomainIndex, clockSourceIndex);
  }

  private void SwigDirectorMethodonControlValuesChanged(IntPtr controller, IntPtr entityID, ushort controlIndex, IntPtr packedControlValues) {
    // packedControlValues is wrapped in a MemoryBuffer with ownership false; its bytes are not
    // read here.
    onControlValuesChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), controlIndex, new MemoryBuffer(packedControlValues, false));
  }

  private void SwigDirectorMethodonStreamInputStarted(IntPtr controller, IntPtr entityID, ushort streamIndex) {
    // The four start and stop adapters differ only in the virtual method they call. Each passes
    // streamIndex through unchanged.
    onStreamInputStarted((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamIndex);
  }

  private void SwigDirectorMethodonStreamOutputStarted(IntPtr controller, IntPtr entityID, ushort streamIndex) {
    onStreamOutputStarted((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamIndex);
  }

  private void SwigDirectorMethodonStreamInputStopped(IntPtr controller, IntPtr entityID, ushort streamIndex) {
    onStreamInputStopped((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamIndex);
  }

  private void SwigDirectorMethodonStreamOutputStopped(IntPtr controller, IntPtr entityID, ushort streamIndex) {
    onStreamOutputStopped((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamIndex);
  }

  private void SwigDirectorMethodonAvbInfoChanged(IntPtr controller, IntPtr entityID, ushort avbInterfaceIndex, IntPtr info) {
    // The AvbInfo wrapper uses ownership false, as does the AsPath wrapper in the next adapter.
    onAvbInfoChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), avbInterfaceIndex, new la.avdecc.entity.model.AvbInfo(info, false));
  }

  private void SwigDirectorMethodonAsPathChanged(IntPtr controller, IntPtr entityID, ushort avbInterfaceIndex, IntPtr asPath) {
    onAsPathChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), avbInterfaceIndex, new la.avdecc.entity.model.AsPath(asPath, false));
  }

  private void SwigDirectorMethodonEntityCountersChanged(IntPtr controller, IntPtr entityID, IntPtr validCounters, IntPtr counters) {
    // The valid-counter flags wrapper is created with ownership true, and the counter array with
    // false. The four descriptor-level adapters below follow the same pattern with their own flags
    // types.
    onEntityCountersChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), new EntityCounterValidFlags(validCounters, true), new DescriptorCounterArray(counters, false));
  }

  private void SwigDirectorMethodonAvbInterfaceCountersChanged(IntPtr controller, IntPtr entityID, ushort avbInterfaceIndex, IntPtr validCounters, IntPtr counters) {
    onAvbInterfaceCountersChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), avbInterfaceIndex, new AvbInterfaceCounterValidFlags(validCounters, true), new DescriptorCounterArray(counters, false));
  }

  private void SwigDirectorMethodonClockDomainCountersChanged(IntPtr controller, IntPtr entityID, ushort clockDomainIndex, IntPtr validCounters, IntPtr counters) {
    onClockDomainCountersChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), clockDomainIndex, new ClockDomainCounterValidFlags(validCounters, true), new DescriptorCounterArray(counters, false));
  }

  private void SwigDirectorMethodonStreamInputCountersChanged(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr validCounters, IntPtr counters) {
    onStreamInputCountersChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamIndex, new StreamInputCounterValidFlags(validCounters, true), new DescriptorCounterArray(counters, false));
  }

  private void SwigDirectorMethodonStreamOutputCountersChanged(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr validCounters, IntPtr counters) {
    onStreamOutputCountersChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamIndex, new StreamOutputCounterValidFlags(validCounters, true), new DescriptorCounterArray(counters, false));
  }

  private void SwigDirectorMethodonStreamPortInputAudioMappingsAdded(IntPtr controller, IntPtr entityID, ushort streamPortIndex, IntPtr mappings) {
    // The added and removed mapping adapters wrap the vector with ownership false, the same as the
    // changed variants above.
    onStreamPortInputAudioMappingsAdded((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamPortIndex, new AudioMappingVector(mappings, false));
  }

  private void SwigDirectorMethodonStreamPortOutputAudioMappingsAdded(IntPtr controller, IntPtr entityID, ushort streamPortIndex, IntPtr mappings) {
    onStreamPortOutputAudioMappingsAdded((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamPortIndex, new AudioMappingVector(mappings, false));
  }

  private void SwigDirectorMethodonStreamPortInputAudioMappingsRemoved(IntPtr controller, IntPtr entityID, ushort streamPortIndex, IntPtr mappings) {
    onStreamPortInputAudioMappingsRemoved((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamPortIndex, new AudioMappingVector(mappings, false));
  }

  private void SwigDirectorMethodonStreamPortOutputAudioMappingsRemoved(IntPtr controller, IntPtr entityID, ushort streamPortIndex, IntPtr mappings) {
    onStreamPortOutputAudioMappingsRemoved((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamPortIndex, new AudioMappingVector(mappings, false));
  }

  private void SwigDirectorMethodonMemoryObjectLengthChanged(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort memoryObjectIndex, ulong length) {
    // length arrives as a ulong and is passed through at full width, next to the two ushort
    // indexes.
    onMemoryObjectLengthChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), configurationIndex, memoryObjectIndex, length);
  }

  private void SwigDirectorMethodonOperationStatus(IntPtr controller, IntPtr entityID, int descriptorType, ushort descriptorIndex, ushort operationID, ushort percentComplete) {
    // descriptorType is converted through ushort as in the acquire adapters. descriptorIndex,
    // operationID and percentComplete pass straight through in their original order.
    onOperationStatus((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), (la.avdecc.entity.model.DescriptorType)(ushort)descriptorType, descriptorIndex, operationID, percentComplete);
  }

  private void SwigDirectorMethodonMaxTransitTimeChanged(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr maxTransitTime) {
    // maxTransitTime is wrapped in an std.chrono.nanoseconds object with ownership false.
    onMaxTransitTimeChanged((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true), streamIndex, new std.chrono.nanoseconds(maxTransitTime, false));
  }

  private void SwigDirectorMethodonEntityIdentifyNotification(IntPtr controller, IntPtr entityID) {
    onEntityIdentifyNotification((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, true));
  }

  private void SwigDirectorMethodonAecpRetry(IntPtr controller, IntPtr entityID) {
    // From this adapter onward, entityID is wrapped with the ownership flag false, unlike the
    // earlier adapters that pass true for it.
    onAecpRetry((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, false));
  }

  private void SwigDirectorMethodonAecpTimeout(IntPtr controller, IntPtr entityID) {
    onAecpTimeout((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, false));
  }

  private void SwigDirectorMethodonAecpUnexpectedResponse(IntPtr controller, IntPtr entityID) {
    onAecpUnexpectedResponse((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, false));
  }

  private void SwigDirectorMethodonAecpResponseTime(IntPtr controller, IntPtr entityID, IntPtr responseTime) {
    // responseTime is wrapped in an std.chrono.milliseconds object with ownership false, after the
    // non-owned entityID.
    onAecpResponseTime((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, false), new std.chrono.milliseconds(responseTime, false));
  }

  private void SwigDirectorMethodonAemAecpUnsolicitedReceived(IntPtr controller, IntPtr entityID, ushort sequenceID) {
    // sequenceID passes through as a ushort. This adapter is bound to slot 68, the last entry in
    // the connect call.
    onAemAecpUnsolicitedReceived((controller == IntPtr.Zero) ? null : new Interface(controller, false), new UniqueIdentifier(entityID, false), sequenceID);
  }

  /// <summary>
  /// Signature tables read by SwigDerivedClassHasMethod. Array N lists, in order, the managed
  /// parameter types of the public callback wired to slot N. Static field initializers run before
  /// the first instance is built, so the tables are ready when a constructor calls
  /// SwigDirectorConnect, even though they are declared after it.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Interface) };
  /// <summary>
  /// Arrays 1 and 2 are identical because onEntityOnline and onEntityUpdate share a parameter list.
  /// The name string in SwigDirectorConnect is what tells them apart.
  /// </summary>
  private static Type[] swigMethodTypes1 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(Entity) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(Entity) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(Interface), typeof(UniqueIdentifier) };
  /// <summary>
  /// Enum parameters appear here as their managed enum types, not as the int the delegate uses,
  /// because the match is made against the public override's signature. Changing a public
  /// callback's parameters without changing its array here would silently disconnect overrides of
  /// it.
  /// </summary>
  private static Type[] swigMethodTypes4 = new Type[] { typeof(Interface), typeof(la.avdecc.entity.model.StreamIdentification), typeof(la.avdecc.entity.model.StreamIdentification), typeof(ushort), typeof(ConnectionFlags), typeof(LocalEntity.ControlStatus) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(Interface), typeof(la.avdecc.entity.model.StreamIdentification), typeof(la.avdecc.entity.model.StreamIdentification), typeof(ushort), typeof(ConnectionFlags), typeof(LocalEntity.ControlStatus) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(Interface), typeof(la.avdecc.entity.model.StreamIdentification), typeof(la.avdecc.entity.model.StreamIdentification), typeof(ushort), typeof(ConnectionFlags), typeof(LocalEntity.ControlStatus) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(Interface), typeof(la.avdecc.entity.model.StreamIdentification), typeof(la.avdecc.entity.model.StreamIdentification), typeof(ushort), typeof(ConnectionFlags), typeof(LocalEntity.ControlStatus) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(Interface), typeof(la.avdecc.entity.model.StreamIdentification), typeof(la.avdecc.entity.model.StreamIdentification), typeof(ushort), typeof(ConnectionFlags), typeof(LocalEntity.ControlStatus) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(Interface), typeof(la.avdecc.entity.model.StreamIdentification), typeof(la.avdecc.entity.model.StreamIdentification), typeof(ushort), typeof(ConnectionFlags), typeof(LocalEntity.ControlStatus) };
  private static Type[] swigMethodTypes10 = new Type[] { typeof(Interface), typeof(UniqueIdentifier) };
  /// <summary>
  /// The acquire, release, lock and unlock tables list two UniqueIdentifier entries before the
  /// DescriptorType. This mirrors the public methods, where the second ID comes straight after
  /// entityID.
  /// </summary>
  private static Type[] swigMethodTypes11 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(UniqueIdentifier), typeof(la.avdecc.entity.model.DescriptorType), typeof(ushort) };
  private static Type[] swigMethodTypes12 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(UniqueIdentifier), typeof(la.avdecc.entity.model.DescriptorType), typeof(ushort) };
  private static Type[] swigMethodTypes13 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(UniqueIdentifier), typeof(la.avdecc.entity.model.DescriptorType), typeof(ushort) };
  private static Type[] swigMethodTypes14 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(UniqueIdentifier), typeof(la.avdecc.entity.model.DescriptorType), typeof(ushort) };
  private static Type[] swigMethodTypes15 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort) };
  private static Type[] swigMethodTypes16 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(la.avdecc.entity.model.StreamFormat) };
  private static Type[] swigMethodTypes17 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(la.avdecc.entity.model.StreamFormat) };
  private static Type[] swigMethodTypes18 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(ushort), typeof(AudioMappingVector) };
  private static Type[] swigMethodTypes19 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(ushort), typeof(AudioMappingVector) };
  /// <summary>
  /// typeof(bool) must stay in the last position to match fromGetStreamInfoResponse in the public
  /// input and output info callbacks.
  /// </summary>
  private static Type[] swigMethodTypes20 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(la.avdecc.entity.model.StreamInfo), typeof(bool) };
  private static Type[] swigMethodTypes21 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(la.avdecc.entity.model.StreamInfo), typeof(bool) };
  private static Type[] swigMethodTypes22 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes23 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes24 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  /// <summary>
  /// From here through array 38, every name callback with an item index shares this five-entry
  /// layout. Only the method name distinguishes them during matching.
  /// </summary>
  private static Type[] swigMethodTypes25 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes26 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes27 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes28 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes29 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes30 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes31 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes32 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes33 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes34 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes35 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes36 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes37 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes38 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(la.avdecc.entity.model.AvdeccFixedString) };
  private static Type[] swigMethodTypes39 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(UniqueIdentifier) };
  private static Type[] swigMethodTypes40 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(la.avdecc.entity.model.SamplingRate) };
  private static Type[] swigMethodTypes41 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(la.avdecc.entity.model.SamplingRate) };
  private static Type[] swigMethodTypes42 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(la.avdecc.entity.model.SamplingRate) };
  private static Type[] swigMethodTypes43 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort) };
  private static Type[] swigMethodTypes44 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(MemoryBuffer) };
  private static Type[] swigMethodTypes45 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort) };
  private static Type[] swigMethodTypes46 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort) };
  private static Type[] swigMethodTypes47 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort) };
  private static Type[] swigMethodTypes48 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort) };
  private static Type[] swigMethodTypes49 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(la.avdecc.entity.model.AvbInfo) };
  private static Type[] swigMethodTypes50 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(la.avdecc.entity.model.AsPath) };
  /// <summary>
  /// The entity-level counters table has no ushort index, while arrays 52 to 55 insert one before
  /// their flags type. This matches the public parameter lists exactly.
  /// </summary>
  private static Type[] swigMethodTypes51 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(EntityCounterValidFlags), typeof(DescriptorCounterArray) };
  private static Type[] swigMethodTypes52 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(AvbInterfaceCounterValidFlags), typeof(DescriptorCounterArray) };
  private static Type[] swigMethodTypes53 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ClockDomainCounterValidFlags), typeof(DescriptorCounterArray) };
  private static Type[] swigMethodTypes54 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(StreamInputCounterValidFlags), typeof(DescriptorCounterArray) };
  private static Type[] swigMethodTypes55 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(StreamOutputCounterValidFlags), typeof(DescriptorCounterArray) };
  private static Type[] swigMethodTypes56 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(AudioMappingVector) };
  private static Type[] swigMethodTypes57 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(AudioMappingVector) };
  private static Type[] swigMethodTypes58 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(AudioMappingVector) };
  private static Type[] swigMethodTypes59 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(AudioMappingVector) };
  private static Type[] swigMethodTypes60 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(ushort), typeof(ulong) };
  /// <summary>
  /// DescriptorType comes before three ushorts, matching onOperationStatus. Reordering its public
  /// parameters would stop the match unless this array changes with it.
  /// </summary>
  private static Type[] swigMethodTypes61 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(la.avdecc.entity.model.DescriptorType), typeof(ushort), typeof(ushort), typeof(ushort) };
  /// <summary>
  /// The nanoseconds wrapper type is listed, not a numeric type, because the public callback takes
  /// the wrapper.
  /// </summary>
  private static Type[] swigMethodTypes62 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort), typeof(std.chrono.nanoseconds) };
  private static Type[] swigMethodTypes63 = new Type[] { typeof(Interface), typeof(UniqueIdentifier) };
  private static Type[] swigMethodTypes64 = new Type[] { typeof(Interface), typeof(UniqueIdentifier) };
  private static Type[] swigMethodTypes65 = new Type[] { typeof(Interface), typeof(UniqueIdentifier) };
  private static Type[] swigMethodTypes66 = new Type[] { typeof(Interface), typeof(UniqueIdentifier) };
  private static Type[] swigMethodTypes67 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(std.chrono.milliseconds) };
  /// <summary>
  /// Last table, for slot 68: controller, entity ID and a ushort sequence value.
  /// </summary>
  private static Type[] swigMethodTypes68 = new Type[] { typeof(Interface), typeof(UniqueIdentifier), typeof(ushort) };

  /// <summary>
  /// Native-facing delegate types, one per slot. Object arguments are raw IntPtr values and enum
  /// arguments are int. Each must keep the same parameter order and primitive widths as its
  /// SwigDirectorMethod* adapter, which SwigDirectorConnect binds to it by method-group conversion,
  /// so a mismatch fails to compile there.
  /// </summary>
  public delegate void SwigDelegateDelegate_0(IntPtr controller);
  public delegate void SwigDelegateDelegate_1(IntPtr controller, IntPtr entityID, IntPtr entity);
  public delegate void SwigDelegateDelegate_2(IntPtr controller, IntPtr entityID, IntPtr entity);
  public delegate void SwigDelegateDelegate_3(IntPtr controller, IntPtr entityID);
  /// <summary>
  /// status is declared as int here; the adapter narrows it to ushort before converting it to the
  /// ControlStatus enum. The five delegates that follow use the same parameter list.
  /// </summary>
  public delegate void SwigDelegateDelegate_4(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status);
  public delegate void SwigDelegateDelegate_5(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status);
  public delegate void SwigDelegateDelegate_6(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status);
  public delegate void SwigDelegateDelegate_7(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status);
  public delegate void SwigDelegateDelegate_8(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status);
  public delegate void SwigDelegateDelegate_9(IntPtr controller, IntPtr talkerStream, IntPtr listenerStream, ushort connectionCount, IntPtr flags, int status);
  public delegate void SwigDelegateDelegate_10(IntPtr controller, IntPtr entityID);
  /// <summary>
  /// descriptorType is an int at this boundary. The ushort descriptorIndex after it keeps its
  /// native width.
  /// </summary>
  public delegate void SwigDelegateDelegate_11(IntPtr controller, IntPtr entityID, IntPtr owningEntity, int descriptorType, ushort descriptorIndex);
  public delegate void SwigDelegateDelegate_12(IntPtr controller, IntPtr entityID, IntPtr owningEntity, int descriptorType, ushort descriptorIndex);
  public delegate void SwigDelegateDelegate_13(IntPtr controller, IntPtr entityID, IntPtr lockingEntity, int descriptorType, ushort descriptorIndex);
  public delegate void SwigDelegateDelegate_14(IntPtr controller, IntPtr entityID, IntPtr lockingEntity, int descriptorType, ushort descriptorIndex);
  public delegate void SwigDelegateDelegate_15(IntPtr controller, IntPtr entityID, ushort configurationIndex);
  public delegate void SwigDelegateDelegate_16(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr streamFormat);
  public delegate void SwigDelegateDelegate_17(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr streamFormat);
  public delegate void SwigDelegateDelegate_18(IntPtr controller, IntPtr entityID, ushort streamPortIndex, ushort numberOfMaps, ushort mapIndex, IntPtr mappings);
  public delegate void SwigDelegateDelegate_19(IntPtr controller, IntPtr entityID, ushort streamPortIndex, ushort numberOfMaps, ushort mapIndex, IntPtr mappings);
  /// <summary>
  /// The bool parameter is part of the marshaled signature. Its position must match the adapter, or
  /// binding in SwigDirectorConnect fails.
  /// </summary>
  public delegate void SwigDelegateDelegate_20(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr info, bool fromGetStreamInfoResponse);
  public delegate void SwigDelegateDelegate_21(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr info, bool fromGetStreamInfoResponse);
  public delegate void SwigDelegateDelegate_22(IntPtr controller, IntPtr entityID, IntPtr entityName);
  public delegate void SwigDelegateDelegate_23(IntPtr controller, IntPtr entityID, IntPtr entityGroupName);
  public delegate void SwigDelegateDelegate_24(IntPtr controller, IntPtr entityID, ushort configurationIndex, IntPtr configurationName);
  public delegate void SwigDelegateDelegate_25(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort audioUnitIndex, IntPtr audioUnitName);
  public delegate void SwigDelegateDelegate_26(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort streamIndex, IntPtr streamName);
  public delegate void SwigDelegateDelegate_27(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort streamIndex, IntPtr streamName);
  public delegate void SwigDelegateDelegate_28(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort jackIndex, IntPtr jackName);
  public delegate void SwigDelegateDelegate_29(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort jackIndex, IntPtr jackName);
  public delegate void SwigDelegateDelegate_30(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort avbInterfaceIndex, IntPtr avbInterfaceName);
  public delegate void SwigDelegateDelegate_31(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort clockSourceIndex, IntPtr clockSourceName);
  public delegate void SwigDelegateDelegate_32(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort memoryObjectIndex, IntPtr memoryObjectName);
  public delegate void SwigDelegateDelegate_33(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort audioClusterIndex, IntPtr audioClusterName);
  public delegate void SwigDelegateDelegate_34(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort controlIndex, IntPtr controlName);
  public delegate void SwigDelegateDelegate_35(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort clockDomainIndex, IntPtr clockDomainName);
  public delegate void SwigDelegateDelegate_36(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort timingIndex, IntPtr timingName);
  public delegate void SwigDelegateDelegate_37(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort ptpInstanceIndex, IntPtr ptpInstanceName);
  public delegate void SwigDelegateDelegate_38(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort ptpPortIndex, IntPtr ptpPortName);
  public delegate void SwigDelegateDelegate_39(IntPtr controller, IntPtr entityID, IntPtr associationID);
  public delegate void SwigDelegateDelegate_40(IntPtr controller, IntPtr entityID, ushort audioUnitIndex, IntPtr samplingRate);
  public delegate void SwigDelegateDelegate_41(IntPtr controller, IntPtr entityID, ushort videoClusterIndex, IntPtr samplingRate);
  public delegate void SwigDelegateDelegate_42(IntPtr controller, IntPtr entityID, ushort sensorClusterIndex, IntPtr samplingRate);
  public delegate void SwigDelegateDelegate_43(IntPtr controller, IntPtr entityID, ushort clockDomainIndex, ushort clockSourceIndex);
  public delegate void SwigDelegateDelegate_44(IntPtr controller, IntPtr entityID, ushort controlIndex, IntPtr packedControlValues);
  public delegate void SwigDelegateDelegate_45(IntPtr controller, IntPtr entityID, ushort streamIndex);
  public delegate void SwigDelegateDelegate_46(IntPtr controller, IntPtr entityID, ushort streamIndex);
  public delegate void SwigDelegateDelegate_47(IntPtr controller, IntPtr entityID, ushort streamIndex);
  public delegate void SwigDelegateDelegate_48(IntPtr controller, IntPtr entityID, ushort streamIndex);
  public delegate void SwigDelegateDelegate_49(IntPtr controller, IntPtr entityID, ushort avbInterfaceIndex, IntPtr info);
  public delegate void SwigDelegateDelegate_50(IntPtr controller, IntPtr entityID, ushort avbInterfaceIndex, IntPtr asPath);
  /// <summary>
  /// Both the flags and the counter array arrive as raw pointers. The adapter decides which one is
  /// wrapped with ownership.
  /// </summary>
  public delegate void SwigDelegateDelegate_51(IntPtr controller, IntPtr entityID, IntPtr validCounters, IntPtr counters);
  public delegate void SwigDelegateDelegate_52(IntPtr controller, IntPtr entityID, ushort avbInterfaceIndex, IntPtr validCounters, IntPtr counters);
  public delegate void SwigDelegateDelegate_53(IntPtr controller, IntPtr entityID, ushort clockDomainIndex, IntPtr validCounters, IntPtr counters);
  public delegate void SwigDelegateDelegate_54(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr validCounters, IntPtr counters);
  public delegate void SwigDelegateDelegate_55(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr validCounters, IntPtr counters);
  public delegate void SwigDelegateDelegate_56(IntPtr controller, IntPtr entityID, ushort streamPortIndex, IntPtr mappings);
  public delegate void SwigDelegateDelegate_57(IntPtr controller, IntPtr entityID, ushort streamPortIndex, IntPtr mappings);
  public delegate void SwigDelegateDelegate_58(IntPtr controller, IntPtr entityID, ushort streamPortIndex, IntPtr mappings);
  public delegate void SwigDelegateDelegate_59(IntPtr controller, IntPtr entityID, ushort streamPortIndex, IntPtr mappings);
  /// <summary>
  /// length is declared as ulong so the full 64-bit value reaches the adapter without narrowing.
  /// </summary>
  public delegate void SwigDelegateDelegate_60(IntPtr controller, IntPtr entityID, ushort configurationIndex, ushort memoryObjectIndex, ulong length);
  /// <summary>
  /// int descriptorType is followed by three ushorts in the same order that onOperationStatus
  /// receives them.
  /// </summary>
  public delegate void SwigDelegateDelegate_61(IntPtr controller, IntPtr entityID, int descriptorType, ushort descriptorIndex, ushort operationID, ushort percentComplete);
  public delegate void SwigDelegateDelegate_62(IntPtr controller, IntPtr entityID, ushort streamIndex, IntPtr maxTransitTime);
  public delegate void SwigDelegateDelegate_63(IntPtr controller, IntPtr entityID);
  public delegate void SwigDelegateDelegate_64(IntPtr controller, IntPtr entityID);
  public delegate void SwigDelegateDelegate_65(IntPtr controller, IntPtr entityID);
  public delegate void SwigDelegateDelegate_66(IntPtr controller, IntPtr entityID);
  public delegate void SwigDelegateDelegate_67(IntPtr controller, IntPtr entityID, IntPtr responseTime);
  /// <summary>
  /// Slot 68's delegate type: controller and entity ID pointers plus a ushort, matching
  /// SwigDirectorMethodonAemAecpUnsolicitedReceived.
  /// </summary>
  public delegate void SwigDelegateDelegate_68(IntPtr controller, IntPtr entityID, ushort sequenceID);
}

}
