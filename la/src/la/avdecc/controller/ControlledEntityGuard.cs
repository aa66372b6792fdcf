/*
 * Wraps a native controlled-entity guard in a managed IDisposable object and forwards each public
 * query to a matching avdeccControllerPINVOKE function, passing the handle held in swigCPtr. The
 * swigCMemOwn flag decides whether Dispose or the finalizer deletes the native guard; both public
 * constructors create owning wrappers, and the internal constructor lets callers choose. Some
 * queries check SWIGPendingException after the native call and rethrow the recorded error in
 * managed code; the rest return the native result without that check. Each returned object is
 * wrapped as owning or non-owning by a per-call flag, which decides who frees its native memory.
 */
using System;
using System.Runtime.InteropServices;

namespace la.avdecc.controller {

public class ControlledEntityGuard : IDisposable {
  /// <summary>
  /// Wraps the native pointer in a HandleRef so this wrapper stays reachable until each P/Invoke
  /// call returns. The finalizer therefore cannot delete the native guard in the middle of a call.
  /// The handle becomes IntPtr.Zero once Dispose runs or ownership is released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native guard on disposal. It is cleared before deletion
  /// or hand-off, so the same native object is never deleted twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The owning flag is stored before the handle. The public constructors pass true. Other code can
  /// pass false to wrap a guard whose memory it does not own.
  /// </summary>
  internal ControlledEntityGuard(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives other wrappers the raw handle to pass to native calls. A null argument becomes a zero
  /// handle rather than a NullReferenceException, so the native side receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ControlledEntityGuard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership of the native guard out of obj and returns its handle for the caller to
  /// pass on. Afterwards obj holds a zero handle and can no longer be used. For null it returns a
  /// zero handle; for a non-owning wrapper it throws, because there is nothing to hand over.
  /// </summary>
  internal static HandleRef swigRelease(ControlledEntityGuard obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // The flag must be cleared before Dispose. Otherwise Dispose would delete the native guard
      // that is about to be returned to the caller.
      obj.swigCMemOwn = false;
      // Dispose only zeroes obj's handle here and suppresses its finalizer; the native object
      // survives under the returned handle.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// This is the safety net for wrappers that are never disposed. It runs on the finalizer thread
  /// and takes the same path as Dispose, without suppressing finalization.
  /// </summary>
  ~ControlledEntityGuard() {
    Dispose(false);
  }

  /// <summary>
  /// Deterministic release. SuppressFinalize stops the finalizer from running Dispose(false) again
  /// later, although a second run would do nothing anyway because the handle is already zero.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Both the finalizer path and the Dispose path do the same work; the disposing argument does not
  /// change behavior here. The lock serializes concurrent Dispose calls on the same wrapper. The
  /// zero-handle check makes repeated calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the native delete. If this code is re-entered, it cannot
          // issue a second delete for the same pointer.
          swigCMemOwn = false;
          avdeccControllerPINVOKE.delete_la_avdecc_controller_ControlledEntityGuard(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the memory. A disposed
        // non-owning wrapper therefore also stops pointing at native storage.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns null when the native guard yields a zero pointer, for example after reset or on a
  /// default-constructed guard. Otherwise it returns a non-owning ControlledEntity, so disposing
  /// that wrapper frees nothing; its pointer is only good while the native storage behind it lives.
  /// </summary>
  public ControlledEntity get() {
    IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_get(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new ControlledEntity(cPtr, false);
  }

  /// <summary>
  /// Same null-on-zero and non-owning handling as get, through the native dereference entry point.
  /// </summary>
  public ControlledEntity __deref__() {
    IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard___deref__(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new ControlledEntity(cPtr, false);
  }

  /// <summary>
  /// Unlike get and __deref__, this does not check for a zero pointer. It always returns a
  /// non-owning wrapper, even one holding IntPtr.Zero, so check isValid first if the guard may be
  /// empty.
  /// </summary>
  public ControlledEntity __ref__() {
    return new ControlledEntity(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard___ref__(swigCPtr), false);
  }

  public bool isValid() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isValid(swigCPtr);
  }

  /// <summary>
  /// Calls the native reset but leaves this wrapper's handle and swigCMemOwn unchanged. The managed
  /// wrapper stays usable, and a later Dispose still deletes the native guard.
  /// </summary>
  public void reset() {
    avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_reset(swigCPtr);
  }

  /// <summary>
  /// Creates and owns an empty native guard. Because it owns the guard, Dispose or the finalizer
  /// deletes it.
  /// </summary>
  public ControlledEntityGuard() : this(avdeccControllerPINVOKE.new_la_avdecc_controller_ControlledEntityGuard__SWIG_0(), true) {
  }

  /// <summary>
  /// Move-style construction. swigRelease strips ownership from other and zeroes its handle before
  /// the native constructor runs, so other is unusable afterwards. A non-owning other throws before
  /// any native call. A null other passes a zero handle. Any native error recorded during
  /// construction is rethrown after this wrapper already owns its new guard.
  /// </summary>
  public ControlledEntityGuard(ControlledEntityGuard other) : this(avdeccControllerPINVOKE.new_la_avdecc_controller_ControlledEntityGuard__SWIG_1(ControlledEntityGuard.swigRelease(other)), true) {
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isVirtual() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isVirtual(swigCPtr);
  }

  /// <summary>
  /// The wrapper is created owning, so disposing it or finalizing it deletes the native
  /// CompatibilityFlags object it holds.
  /// </summary>
  public CompatibilityFlags getCompatibilityFlags() {
    return new CompatibilityFlags(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getCompatibilityFlags(swigCPtr), true);
  }

  public bool isMilanRedundant() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isMilanRedundant(swigCPtr);
  }

  public bool gotFatalEnumerationError() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_gotFatalEnumerationError(swigCPtr);
  }

  public bool isGetDynamicInfoSupported() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isGetDynamicInfoSupported(swigCPtr);
  }

  public bool isSubscribedToUnsolicitedNotifications() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isSubscribedToUnsolicitedNotifications(swigCPtr);
  }

  public bool areUnsolicitedNotificationsSupported() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_areUnsolicitedNotificationsSupported(swigCPtr);
  }

  public bool isAcquired() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isAcquired(swigCPtr);
  }

  public bool isAcquireCommandInProgress() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isAcquireCommandInProgress(swigCPtr);
  }

  public bool isAcquiredByOther() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isAcquiredByOther(swigCPtr);
  }

  public bool isLocked() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isLocked(swigCPtr);
  }

  public bool isLockCommandInProgress() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isLockCommandInProgress(swigCPtr);
  }

  public bool isLockedByOther() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isLockedByOther(swigCPtr);
  }

  public bool isStreamInputRunning(ushort configurationIndex, ushort streamIndex) {
    // A native error, such as an index outside the entity's model, is recorded as a pending
    // exception. It is rethrown here, so the bool is only returned when no error was recorded.
    bool ret = avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isStreamInputRunning(swigCPtr, configurationIndex, streamIndex);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isStreamOutputRunning(ushort configurationIndex, ushort streamIndex) {
    bool ret = avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isStreamOutputRunning(swigCPtr, configurationIndex, streamIndex);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ControlledEntity.InterfaceLinkStatus getAvbInterfaceLinkStatus(ushort avbInterfaceIndex) {
    // The native integer result is cast directly to the managed enum. A value with no named member
    // still produces an unnamed enum value instead of throwing.
    return (ControlledEntity.InterfaceLinkStatus)avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAvbInterfaceLinkStatus(swigCPtr, avbInterfaceIndex);
  }

  public la.avdecc.controller.model.AcquireState getAcquireState() {
    return (la.avdecc.controller.model.AcquireState)avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAcquireState(swigCPtr);
  }

  public UniqueIdentifier getOwningControllerID() {
    // Owning wrapper: the returned UniqueIdentifier deletes its own native copy when disposed.
    // getLockingControllerID below works the same way.
    return new UniqueIdentifier(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getOwningControllerID(swigCPtr), true);
  }

  public la.avdecc.controller.model.LockState getLockState() {
    return (la.avdecc.controller.model.LockState)avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getLockState(swigCPtr);
  }

  public UniqueIdentifier getLockingControllerID() {
    return new UniqueIdentifier(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getLockingControllerID(swigCPtr), true);
  }

  public la.avdecc.entity.Entity getEntity() {
    // This wrapper does not own its pointer, so disposing the returned Entity does not free native
    // memory.
    return new la.avdecc.entity.Entity(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getEntity(swigCPtr), false);
  }

  public la.avdecc.entity.model.MilanInfo getMilanInfo() {
    // The optional wrapper does not own its pointer. An empty optional maps to null instead of a
    // default MilanInfo, so callers must test for null.
    OptMilanInfo ret = new OptMilanInfo(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getMilanInfo(swigCPtr), false);
    return ret.has_value() ? ret.value() : null;
  }

  public ushort? getIdentifyControlIndex() {
    OptUInt16 ret = new OptUInt16(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getIdentifyControlIndex(swigCPtr), false);
    // An empty native optional becomes a null ushort?. Any present value, including 0, is returned
    // as a real index.
    return ret.has_value() ? (ushort?)ret.value() : null;
  }

  public bool isEntityModelValidForCaching() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isEntityModelValidForCaching(swigCPtr);
  }

  public bool isIdentifying() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isIdentifying(swigCPtr);
  }

  public bool hasAnyConfiguration() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_hasAnyConfiguration(swigCPtr);
  }

  public ushort getCurrentConfigurationIndex() {
    // The result is read before the pending-exception check. If the native call reported an error,
    // the returned value is discarded and the exception is thrown instead.
    ushort ret = avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getCurrentConfigurationIndex(swigCPtr);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.EntityNode getEntityNode() {
    // The node wrapper is built before the pending-exception check. On a native error it is
    // discarded and the exception propagates. On success the node does not own its pointer, so
    // disposing it frees nothing.
    la.avdecc.controller.model.EntityNode ret = new la.avdecc.controller.model.EntityNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getEntityNode(swigCPtr), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.ConfigurationNode getConfigurationNode(ushort configurationIndex) {
    // Same pattern as getEntityNode, indexed by configurationIndex. An invalid index is reported
    // through the pending exception, not through a null return, because this path has no
    // zero-pointer check.
    la.avdecc.controller.model.ConfigurationNode ret = new la.avdecc.controller.model.ConfigurationNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getConfigurationNode(swigCPtr, configurationIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.ConfigurationNode getCurrentConfigurationNode() {
    la.avdecc.controller.model.ConfigurationNode ret = new la.avdecc.controller.model.ConfigurationNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getCurrentConfigurationNode(swigCPtr), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.AudioUnitNode getAudioUnitNode(ushort configurationIndex, ushort audioUnitIndex) {
    // Every node getter from here through getPtpPortNode follows the same pattern. A non-owning
    // wrapper is built from the native pointer, then any pending native error is rethrown. None of
    // them returns null.
    la.avdecc.controller.model.AudioUnitNode ret = new la.avdecc.controller.model.AudioUnitNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAudioUnitNode(swigCPtr, configurationIndex, audioUnitIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.StreamInputNode getStreamInputNode(ushort configurationIndex, ushort streamIndex) {
    la.avdecc.controller.model.StreamInputNode ret = new la.avdecc.controller.model.StreamInputNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamInputNode(swigCPtr, configurationIndex, streamIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.StreamOutputNode getStreamOutputNode(ushort configurationIndex, ushort streamIndex) {
    la.avdecc.controller.model.StreamOutputNode ret = new la.avdecc.controller.model.StreamOutputNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamOutputNode(swigCPtr, configurationIndex, streamIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.RedundantStreamNode getRedundantStreamInputNode(ushort configurationIndex, uint redundantStreamIndex) {
    // The redundant-stream index is a uint, unlike the ushort indexes used by the other node
    // getters. The input and output variants return the same managed RedundantStreamNode type.
    la.avdecc.controller.model.RedundantStreamNode ret = new la.avdecc.controller.model.RedundantStreamNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getRedundantStreamInputNode(swigCPtr, configurationIndex, redundantStreamIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.RedundantStreamNode getRedundantStreamOutputNode(ushort configurationIndex, uint redundantStreamIndex) {
    la.avdecc.controller.model.RedundantStreamNode ret = new la.avdecc.controller.model.RedundantStreamNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getRedundantStreamOutputNode(swigCPtr, configurationIndex, redundantStreamIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.JackInputNode getJackInputNode(ushort configurationIndex, ushort jackIndex) {
    la.avdecc.controller.model.JackInputNode ret = new la.avdecc.controller.model.JackInputNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getJackInputNode(swigCPtr, configurationIndex, jackIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.JackOutputNode getJackOutputNode(ushort configurationIndex, ushort jackIndex) {
    la.avdecc.controller.model.JackOutputNode ret = new la.avdecc.controller.model.JackOutputNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getJackOutputNode(swigCPtr, configurationIndex, jackIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.AvbInterfaceNode getAvbInterfaceNode(ushort configurationIndex, ushort avbInterfaceIndex) {
    la.avdecc.controller.model.AvbInterfaceNode ret = new la.avdecc.controller.model.AvbInterfaceNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAvbInterfaceNode(swigCPtr, configurationIndex, avbInterfaceIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.ClockSourceNode getClockSourceNode(ushort configurationIndex, ushort clockSourceIndex) {
    la.avdecc.controller.model.ClockSourceNode ret = new la.avdecc.controller.model.ClockSourceNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getClockSourceNode(swigCPtr, configurationIndex, clockSourceIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.StreamPortNode getStreamPortInputNode(ushort configurationIndex, ushort streamPortIndex) {
    la.avdecc.controller.model.StreamPortNode ret = new la.avdecc.controller.model.StreamPortNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortInputNode(swigCPtr, configurationIndex, streamPortIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.StreamPortNode getStreamPortOutputNode(ushort configurationIndex, ushort streamPortIndex) {
    la.avdecc.controller.model.StreamPortNode ret = new la.avdecc.controller.model.StreamPortNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortOutputNode(swigCPtr, configurationIndex, streamPortIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.AudioClusterNode getAudioClusterNode(ushort configurationIndex, ushort clusterIndex) {
    la.avdecc.controller.model.AudioClusterNode ret = new la.avdecc.controller.model.AudioClusterNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAudioClusterNode(swigCPtr, configurationIndex, clusterIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.ControlNode getControlNode(ushort configurationIndex, ushort controlIndex) {
    la.avdecc.controller.model.ControlNode ret = new la.avdecc.controller.model.ControlNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getControlNode(swigCPtr, configurationIndex, controlIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.ClockDomainNode getClockDomainNode(ushort configurationIndex, ushort clockDomainIndex) {
    la.avdecc.controller.model.ClockDomainNode ret = new la.avdecc.controller.model.ClockDomainNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getClockDomainNode(swigCPtr, configurationIndex, clockDomainIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.TimingNode getTimingNode(ushort configurationIndex, ushort timingIndex) {
    la.avdecc.controller.model.TimingNode ret = new la.avdecc.controller.model.TimingNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getTimingNode(swigCPtr, configurationIndex, timingIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.PtpInstanceNode getPtpInstanceNode(ushort configurationIndex, ushort ptpInstanceIndex) {
    la.avdecc.controller.model.PtpInstanceNode ret = new la.avdecc.controller.model.PtpInstanceNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getPtpInstanceNode(swigCPtr, configurationIndex, ptpInstanceIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.PtpPortNode getPtpPortNode(ushort configurationIndex, ushort ptpPortIndex) {
    la.avdecc.controller.model.PtpPortNode ret = new la.avdecc.controller.model.PtpPortNode(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getPtpPortNode(swigCPtr, configurationIndex, ptpPortIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.controller.model.LocaleNode findLocaleNode(ushort configurationIndex, string locale) {
    // The locale string is marshalled to the native call. A zero pointer, meaning no matching
    // locale, gives null instead of an exception; a recorded native error still takes priority and
    // is thrown.
    IntPtr cPtr = avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_findLocaleNode(swigCPtr, configurationIndex, locale);
    la.avdecc.controller.model.LocaleNode ret = (cPtr == IntPtr.Zero) ? null : new la.avdecc.controller.model.LocaleNode(cPtr, false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.entity.model.AvdeccFixedString getLocalizedString(la.avdecc.entity.model.LocalizedStringReference stringReference) {
    // This overload takes no configuration index. The reference is passed through getCPtr, so a
    // null stringReference reaches native code as a zero handle. The returned string wrapper is
    // non-owning.
    la.avdecc.entity.model.AvdeccFixedString ret = new la.avdecc.entity.model.AvdeccFixedString(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getLocalizedString__SWIG_0(swigCPtr, la.avdecc.entity.model.LocalizedStringReference.getCPtr(stringReference)), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.entity.model.AvdeccFixedString getLocalizedString(ushort configurationIndex, la.avdecc.entity.model.LocalizedStringReference stringReference) {
    // Same as the other getLocalizedString overload, but it resolves the reference within the
    // given configuration index.
    la.avdecc.entity.model.AvdeccFixedString ret = new la.avdecc.entity.model.AvdeccFixedString(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getLocalizedString__SWIG_1(swigCPtr, configurationIndex, la.avdecc.entity.model.LocalizedStringReference.getCPtr(stringReference)), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public la.avdecc.entity.model.StreamInputConnectionInfo getSinkConnectionInformation(ushort streamIndex) {
    // The result is wrapped without ownership, so disposing it frees no native memory.
    la.avdecc.entity.model.StreamInputConnectionInfo ret = new la.avdecc.entity.model.StreamInputConnectionInfo(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getSinkConnectionInformation(swigCPtr, streamIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AudioMappingVector getStreamPortInputAudioMappings(ushort streamPortIndex) {
    // Non-owning: the vector wrapper gives access to native storage without deleting it. Contrast
    // the NonRedundant variants below, whose vectors are owned.
    AudioMappingVector ret = new AudioMappingVector(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortInputAudioMappings(swigCPtr, streamPortIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AudioMappingVector getStreamPortInputNonRedundantAudioMappings(ushort streamPortIndex) {
    // Created with ownership true. The returned vector deletes its native memory when disposed or
    // finalized, unlike the result of getStreamPortInputAudioMappings.
    AudioMappingVector ret = new AudioMappingVector(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortInputNonRedundantAudioMappings(swigCPtr, streamPortIndex), true);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AudioMappingVector getStreamPortOutputAudioMappings(ushort streamPortIndex) {
    // Non-owning, like the input variant above.
    AudioMappingVector ret = new AudioMappingVector(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortOutputAudioMappings(swigCPtr, streamPortIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AudioMappingVector getStreamPortOutputNonRedundantAudioMappings(ushort streamPortIndex) {
    // Owning, like the input NonRedundant variant. Each call produces a separate native vector
    // that is freed with its wrapper.
    AudioMappingVector ret = new AudioMappingVector(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortOutputNonRedundantAudioMappings(swigCPtr, streamPortIndex), true);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StreamPortInvalidAudioMappings getStreamPortInputInvalidAudioMappingsForStreamFormat(ushort streamIndex, la.avdecc.entity.model.StreamFormat streamFormat) {
    // The stream format is passed by handle, so a null streamFormat becomes a zero handle. The
    // result is owned by the returned wrapper and deleted when that wrapper is disposed.
    StreamPortInvalidAudioMappings ret = new StreamPortInvalidAudioMappings(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortInputInvalidAudioMappingsForStreamFormat(swigCPtr, streamIndex, la.avdecc.entity.model.StreamFormat.getCPtr(streamFormat)), true);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StreamIdentificationSet getStreamOutputConnections(ushort streamIndex) {
    // Non-owning set wrapper. As with the other non-owning results, disposing it frees nothing.
    StreamIdentificationSet ret = new StreamIdentificationSet(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamOutputConnections(swigCPtr, streamIndex), false);
    if (avdeccControllerPINVOKE.SWIGPendingException.Pending) throw avdeccControllerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong getAecpRetryCounter() {
    // The counter values from here on come straight from native code, without a pending-exception
    // check, so a native failure is not rethrown on these paths.
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAecpRetryCounter(swigCPtr);
  }

  public ulong getAecpTimeoutCounter() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAecpTimeoutCounter(swigCPtr);
  }

  public ulong getAecpUnexpectedResponseCounter() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAecpUnexpectedResponseCounter(swigCPtr);
  }

  public std.chrono.milliseconds getAecpResponseAverageTime() {
    // The duration is wrapped without ownership, so disposing the wrapper frees no native memory.
    // getEnumerationTime below works the same way.
    return new std.chrono.milliseconds(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAecpResponseAverageTime(swigCPtr), false);
  }

  public ulong getAemAecpUnsolicitedCounter() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAemAecpUnsolicitedCounter(swigCPtr);
  }

  public ulong getAemAecpUnsolicitedLossCounter() {
    return avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAemAecpUnsolicitedLossCounter(swigCPtr);
  }

  public std.chrono.milliseconds getEnumerationTime() {
    return new std.chrono.milliseconds(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getEnumerationTime(swigCPtr), false);
  }

  public ControlledEntity.Diagnostics getDiagnostics() {
    // Non-owning Diagnostics wrapper, with no pending-exception check after the call.
    return new ControlledEntity.Diagnostics(avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getDiagnostics(swigCPtr), false);
  }

  public void accept(la.avdecc.controller.model.EntityModelVisitor visitor, bool visitAllConfigurations) {
    // The visitor goes to native code through its HandleRef, which keeps the managed visitor
    // reachable for the length of the call. A null visitor becomes a zero handle. No pending
    // exception is checked afterwards.
    avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_accept__SWIG_0(swigCPtr, la.avdecc.controller.model.EntityModelVisitor.getCPtr(visitor), visitAllConfigurations);
  }

  public void accept(la.avdecc.controller.model.EntityModelVisitor visitor) {
    // This overload leaves out visitAllConfigurations, and native code takes its own default for
    // that choice. It is otherwise the same as the two-argument accept.
    avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_accept__SWIG_1(swigCPtr, la.avdecc.controller.model.EntityModelVisitor.getCPtr(visitor));
  }

}

}
