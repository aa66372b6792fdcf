// Stands in for the native AVDECC controller library: the plain avdeccControllerPINVOKE entry points (field accessors, plain constructors, casts, deletes, optionals; the rest unsupported).
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Plain entry points of the native library: fields read and write the model, or the generic store where the model has no such field; constructors create model objects; casts are the identity; deletes release the pointer; entry points nothing implements throw NotSupportedException naming themselves.
/// </summary>
internal static partial class avdeccControllerPINVOKE {
  /// <summary>
  /// Ignores every argument and throws NotSupportedException, whereas the native entry point
  /// carries out the call; each Invoke entry point below throws the same way.
  /// </summary>
  internal static void Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative_Invoke(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative_Invoke");

  internal static void Handler_Entity_AemCommandStatusNative_Invoke(HandleRef self, HandleRef arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.Handler_Entity_AemCommandStatusNative_Invoke");

  internal static void Handler_Entity_AemCommandStatus_OperationIDNative_Invoke(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.Handler_Entity_AemCommandStatus_OperationIDNative_Invoke");

  /// <summary>
  /// Throws and keeps none of the delegates, unlike a SWIG director_connect, which hands them to
  /// native code so it can call back into the managed subclass; no handler of this kind can receive
  /// callbacks in this stub.
  /// </summary>
  internal static void Handler_Entity_AemCommandStatus_OperationID_director_connect(HandleRef self, global::Handler_Entity_AemCommandStatus_OperationID.SwigDelegateHandler_Entity_AemCommandStatus_OperationID_0 arg1, global::Handler_Entity_AemCommandStatus_OperationID.SwigDelegateHandler_Entity_AemCommandStatus_OperationID_1 arg2, global::Handler_Entity_AemCommandStatus_OperationID.SwigDelegateHandler_Entity_AemCommandStatus_OperationID_2 arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.Handler_Entity_AemCommandStatus_OperationID_director_connect");

  internal static void Handler_Entity_AemCommandStatus_director_connect(HandleRef self, global::Handler_Entity_AemCommandStatus.SwigDelegateHandler_Entity_AemCommandStatus_0 arg1, global::Handler_Entity_AemCommandStatus.SwigDelegateHandler_Entity_AemCommandStatus_1 arg2, global::Handler_Entity_AemCommandStatus.SwigDelegateHandler_Entity_AemCommandStatus_2 arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.Handler_Entity_AemCommandStatus_director_connect");

  internal static void Handler_Entity_DescriptorIndex_ControlStatusNative_Invoke(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.Handler_Entity_DescriptorIndex_ControlStatusNative_Invoke");

  internal static void Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative_Invoke(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, ushort arg5) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative_Invoke");

  internal static void Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_director_connect(HandleRef self, global::Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus.SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_0 arg1, global::Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus.SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_1 arg2, global::Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus.SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_2 arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus_director_connect");

  internal static void Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative_Invoke(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, ushort arg5, HandleRef arg6, ushort arg7) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative_Invoke");

  internal static void Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_director_connect(HandleRef self, global::Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus.SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_0 arg1, global::Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus.SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_1 arg2, global::Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus.SwigDelegateHandler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_2 arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus_director_connect");

  internal static bool OptMilanInfo_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptMilanInfo_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static void delete_Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_Entity_AemCommandStatus(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_Entity_AemCommandStatusNative(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_Entity_AemCommandStatus_OperationID(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_Entity_AemCommandStatus_OperationIDNative(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_Entity_DescriptorIndex_ControlStatusNative(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptMilanInfo(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_ControlledEntityGuard(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_AudioClusterNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_AudioMapNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_AudioUnitNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_AvbInterfaceNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_ClockDomainNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_ClockSourceNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_ConfigurationNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_ControlNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_EntityModelNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_EntityModelVisitor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_EntityNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_JackInputNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_JackNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_JackOutputNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_LocaleNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_MediaClockChainNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_MemoryObjectNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_Node(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_PtpInstanceNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_PtpPortNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_RedundantStreamInputNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_RedundantStreamNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_RedundantStreamOutputNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_StreamInputNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_StreamNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_StreamOutputNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_StreamPortInputNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_StreamPortNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_StreamPortOutputNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_StringsNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_TimingNode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_controller_model_VirtualNode(HandleRef self) => la.native.NativeHandles.Free(self);

  /// <summary>
  /// This and every other ControlledEntityGuard entry point down to reset throws, so in this stub
  /// no guard state can be read or changed, whereas the native entry points act on the guarded
  /// entity.
  /// </summary>
  internal static IntPtr la_avdecc_controller_ControlledEntityGuard___ref__(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard___ref__");

  internal static void la_avdecc_controller_ControlledEntityGuard_accept__SWIG_0(HandleRef self, HandleRef arg1, bool arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_accept__SWIG_0");

  internal static void la_avdecc_controller_ControlledEntityGuard_accept__SWIG_1(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_accept__SWIG_1");

  internal static bool la_avdecc_controller_ControlledEntityGuard_areUnsolicitedNotificationsSupported(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_areUnsolicitedNotificationsSupported");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_findLocaleNode(HandleRef self, ushort arg1, string arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_findLocaleNode");

  internal static int la_avdecc_controller_ControlledEntityGuard_getAcquireState(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAcquireState");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getAecpResponseAverageTime(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAecpResponseAverageTime");

  internal static ulong la_avdecc_controller_ControlledEntityGuard_getAecpRetryCounter(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAecpRetryCounter");

  internal static ulong la_avdecc_controller_ControlledEntityGuard_getAecpTimeoutCounter(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAecpTimeoutCounter");

  internal static ulong la_avdecc_controller_ControlledEntityGuard_getAecpUnexpectedResponseCounter(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAecpUnexpectedResponseCounter");

  internal static ulong la_avdecc_controller_ControlledEntityGuard_getAemAecpUnsolicitedCounter(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAemAecpUnsolicitedCounter");

  internal static ulong la_avdecc_controller_ControlledEntityGuard_getAemAecpUnsolicitedLossCounter(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAemAecpUnsolicitedLossCounter");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getAudioClusterNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAudioClusterNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getAudioUnitNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAudioUnitNode");

  internal static int la_avdecc_controller_ControlledEntityGuard_getAvbInterfaceLinkStatus(HandleRef self, ushort arg1) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAvbInterfaceLinkStatus");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getAvbInterfaceNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getAvbInterfaceNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getClockDomainNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getClockDomainNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getClockSourceNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getClockSourceNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getCompatibilityFlags(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getCompatibilityFlags");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getControlNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getControlNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getDiagnostics(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getDiagnostics");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getEnumerationTime(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getEnumerationTime");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getIdentifyControlIndex(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getIdentifyControlIndex");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getJackInputNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getJackInputNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getJackOutputNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getJackOutputNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getLocalizedString__SWIG_0(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getLocalizedString__SWIG_0");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getLocalizedString__SWIG_1(HandleRef self, ushort arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getLocalizedString__SWIG_1");

  internal static int la_avdecc_controller_ControlledEntityGuard_getLockState(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getLockState");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getLockingControllerID(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getLockingControllerID");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getMilanInfo(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getMilanInfo");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getOwningControllerID(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getOwningControllerID");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getPtpInstanceNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getPtpInstanceNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getPtpPortNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getPtpPortNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getRedundantStreamInputNode(HandleRef self, ushort arg1, uint arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getRedundantStreamInputNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getRedundantStreamOutputNode(HandleRef self, ushort arg1, uint arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getRedundantStreamOutputNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getStreamPortInputAudioMappings(HandleRef self, ushort arg1) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortInputAudioMappings");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getStreamPortInputInvalidAudioMappingsForStreamFormat(HandleRef self, ushort arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortInputInvalidAudioMappingsForStreamFormat");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getStreamPortInputNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortInputNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getStreamPortInputNonRedundantAudioMappings(HandleRef self, ushort arg1) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortInputNonRedundantAudioMappings");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getStreamPortOutputAudioMappings(HandleRef self, ushort arg1) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortOutputAudioMappings");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getStreamPortOutputNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortOutputNode");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getStreamPortOutputNonRedundantAudioMappings(HandleRef self, ushort arg1) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getStreamPortOutputNonRedundantAudioMappings");

  internal static IntPtr la_avdecc_controller_ControlledEntityGuard_getTimingNode(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_getTimingNode");

  internal static bool la_avdecc_controller_ControlledEntityGuard_gotFatalEnumerationError(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_gotFatalEnumerationError");

  internal static bool la_avdecc_controller_ControlledEntityGuard_hasAnyConfiguration(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_hasAnyConfiguration");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isAcquireCommandInProgress(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isAcquireCommandInProgress");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isAcquired(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isAcquired");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isAcquiredByOther(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isAcquiredByOther");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isEntityModelValidForCaching(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isEntityModelValidForCaching");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isGetDynamicInfoSupported(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isGetDynamicInfoSupported");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isIdentifying(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isIdentifying");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isLockCommandInProgress(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isLockCommandInProgress");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isLocked(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isLocked");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isLockedByOther(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isLockedByOther");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isMilanRedundant(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isMilanRedundant");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isStreamInputRunning(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isStreamInputRunning");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isStreamOutputRunning(HandleRef self, ushort arg1, ushort arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isStreamOutputRunning");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isSubscribedToUnsolicitedNotifications(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isSubscribedToUnsolicitedNotifications");

  internal static bool la_avdecc_controller_ControlledEntityGuard_isVirtual(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_isVirtual");

  internal static void la_avdecc_controller_ControlledEntityGuard_reset(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_ControlledEntityGuard_reset");

  internal static IntPtr la_avdecc_controller_model_AudioClusterNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_AudioClusterNode_dynamicModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AudioClusterNode>(self).DynamicModel);

  internal static void la_avdecc_controller_model_AudioClusterNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_AudioClusterNode_dynamicModel", arg1);

  internal static IntPtr la_avdecc_controller_model_AudioClusterNode_staticModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AudioClusterNode>(self).StaticModel);

  internal static void la_avdecc_controller_model_AudioClusterNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_AudioClusterNode_staticModel", arg1);

  internal static IntPtr la_avdecc_controller_model_AudioMapNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_AudioMapNode_staticModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AudioMapNode>(self).StaticModel);

  internal static void la_avdecc_controller_model_AudioMapNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.AudioMapNode>(self).StaticModel = la.native.NativeHandles.Get<la.native.AudioMapNodeStaticModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_AudioUnitNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_AudioUnitNode_controls_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_AudioUnitNode_controls");

  internal static void la_avdecc_controller_model_AudioUnitNode_controls_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_AudioUnitNode_controls", arg1);

  internal static IntPtr la_avdecc_controller_model_AudioUnitNode_dynamicModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AudioUnitNode>(self).DynamicModel);

  internal static void la_avdecc_controller_model_AudioUnitNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.AudioUnitNode>(self).DynamicModel = la.native.NativeHandles.Get<la.native.AudioUnitNodeDynamicModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_AudioUnitNode_staticModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AudioUnitNode>(self).StaticModel);

  internal static void la_avdecc_controller_model_AudioUnitNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.AudioUnitNode>(self).StaticModel = la.native.NativeHandles.Get<la.native.AudioUnitNodeStaticModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_AudioUnitNode_streamPortInputs_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AudioUnitNode>(self).StreamPortInputs);

  /// <summary>
  /// Stores the very dictionary behind arg1, so later changes made through either handle show in
  /// both; a SWIG member setter instead copies the native map into the node.
  /// </summary>
  internal static void la_avdecc_controller_model_AudioUnitNode_streamPortInputs_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.AudioUnitNode>(self).StreamPortInputs = la.native.NativeHandles.Get<Dictionary<ushort, la.native.StreamPortNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_AudioUnitNode_streamPortOutputs_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AudioUnitNode>(self).StreamPortOutputs);

  /// <summary>
  /// As with the inputs, the node keeps a reference to the caller's dictionary rather than a copy
  /// of it.
  /// </summary>
  internal static void la_avdecc_controller_model_AudioUnitNode_streamPortOutputs_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.AudioUnitNode>(self).StreamPortOutputs = la.native.NativeHandles.Get<Dictionary<ushort, la.native.StreamPortNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_AvbInterfaceNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_AvbInterfaceNode_dynamicModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AvbInterfaceNode>(self).DynamicModel);

  internal static void la_avdecc_controller_model_AvbInterfaceNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.AvbInterfaceNode>(self).DynamicModel = la.native.NativeHandles.Get<la.native.AvbInterfaceNodeDynamicModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_AvbInterfaceNode_staticModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AvbInterfaceNode>(self).StaticModel);

  internal static void la_avdecc_controller_model_AvbInterfaceNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_AvbInterfaceNode_staticModel", arg1);

  internal static IntPtr la_avdecc_controller_model_ClockDomainNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_ClockDomainNode_dynamicModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ClockDomainNode>(self).DynamicModel);

  internal static void la_avdecc_controller_model_ClockDomainNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ClockDomainNode>(self).DynamicModel = la.native.NativeHandles.Get<la.native.ClockDomainNodeDynamicModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_ClockDomainNode_mediaClockChain_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ClockDomainNode>(self).MediaClockChain);

  /// <summary>
  /// Keeps a reference to the caller's list, whereas the native setter copies the chain into the
  /// node.
  /// </summary>
  internal static void la_avdecc_controller_model_ClockDomainNode_mediaClockChain_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ClockDomainNode>(self).MediaClockChain = la.native.NativeHandles.Get<List<la.native.MediaClockChainNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_ClockDomainNode_staticModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ClockDomainNode>(self).StaticModel);

  internal static void la_avdecc_controller_model_ClockDomainNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ClockDomainNode>(self).StaticModel = la.native.NativeHandles.Get<la.native.ClockDomainNodeStaticModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_ClockSourceNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_ClockSourceNode_dynamicModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ClockSourceNode>(self).DynamicModel);

  internal static void la_avdecc_controller_model_ClockSourceNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ClockSourceNode>(self).DynamicModel = la.native.NativeHandles.Get<la.native.ClockSourceNodeDynamicModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_ClockSourceNode_staticModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ClockSourceNode>(self).StaticModel);

  internal static void la_avdecc_controller_model_ClockSourceNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ClockSourceNode>(self).StaticModel = la.native.NativeHandles.Get<la.native.ClockSourceNodeStaticModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_audioUnits_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).AudioUnits);

  /// <summary>
  /// Shares the caller's dictionary instead of copying it; every other ConfigurationNode collection
  /// setter that writes the model does the same.
  /// </summary>
  internal static void la_avdecc_controller_model_ConfigurationNode_audioUnits_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).AudioUnits = la.native.NativeHandles.Get<Dictionary<ushort, la.native.AudioUnitNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_avbInterfaces_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).AvbInterfaces);

  internal static void la_avdecc_controller_model_ConfigurationNode_avbInterfaces_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).AvbInterfaces = la.native.NativeHandles.Get<Dictionary<ushort, la.native.AvbInterfaceNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_clockDomains_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).ClockDomains);

  internal static void la_avdecc_controller_model_ConfigurationNode_clockDomains_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).ClockDomains = la.native.NativeHandles.Get<Dictionary<ushort, la.native.ClockDomainNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_clockSources_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).ClockSources);

  internal static void la_avdecc_controller_model_ConfigurationNode_clockSources_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).ClockSources = la.native.NativeHandles.Get<Dictionary<ushort, la.native.ClockSourceNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_controls_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_ConfigurationNode_controls");

  internal static void la_avdecc_controller_model_ConfigurationNode_controls_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_ConfigurationNode_controls", arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_dynamicModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).DynamicModel);

  internal static void la_avdecc_controller_model_ConfigurationNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).DynamicModel = la.native.NativeHandles.Get<la.native.ConfigurationNodeDynamicModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_jackInputs_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_ConfigurationNode_jackInputs");

  internal static void la_avdecc_controller_model_ConfigurationNode_jackInputs_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_ConfigurationNode_jackInputs", arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_jackOutputs_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_ConfigurationNode_jackOutputs");

  internal static void la_avdecc_controller_model_ConfigurationNode_jackOutputs_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_ConfigurationNode_jackOutputs", arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_locales_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_ConfigurationNode_locales");

  internal static void la_avdecc_controller_model_ConfigurationNode_locales_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_ConfigurationNode_locales", arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_memoryObjects_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).MemoryObjects);

  internal static void la_avdecc_controller_model_ConfigurationNode_memoryObjects_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).MemoryObjects = la.native.NativeHandles.Get<Dictionary<ushort, la.native.MemoryObjectNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_ptpInstances_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_ConfigurationNode_ptpInstances");

  internal static void la_avdecc_controller_model_ConfigurationNode_ptpInstances_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_ConfigurationNode_ptpInstances", arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_redundantStreamInputs_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_ConfigurationNode_redundantStreamInputs");

  internal static void la_avdecc_controller_model_ConfigurationNode_redundantStreamInputs_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_ConfigurationNode_redundantStreamInputs", arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_redundantStreamOutputs_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_ConfigurationNode_redundantStreamOutputs");

  internal static void la_avdecc_controller_model_ConfigurationNode_redundantStreamOutputs_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_ConfigurationNode_redundantStreamOutputs", arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_staticModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).StaticModel);

  internal static void la_avdecc_controller_model_ConfigurationNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).StaticModel = la.native.NativeHandles.Get<la.native.ConfigurationNodeStaticModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_streamInputs_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).StreamInputs);

  internal static void la_avdecc_controller_model_ConfigurationNode_streamInputs_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).StreamInputs = la.native.NativeHandles.Get<Dictionary<ushort, la.native.StreamInputNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_streamOutputs_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).StreamOutputs);

  internal static void la_avdecc_controller_model_ConfigurationNode_streamOutputs_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ConfigurationNode>(self).StreamOutputs = la.native.NativeHandles.Get<Dictionary<ushort, la.native.StreamOutputNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_ConfigurationNode_timings_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_ConfigurationNode_timings");

  internal static void la_avdecc_controller_model_ConfigurationNode_timings_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_ConfigurationNode_timings", arg1);

  internal static IntPtr la_avdecc_controller_model_ControlNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_ControlNode_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_ControlNode_dynamicModel");

  internal static void la_avdecc_controller_model_ControlNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_ControlNode_dynamicModel", arg1);

  internal static IntPtr la_avdecc_controller_model_ControlNode_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_ControlNode_staticModel");

  internal static void la_avdecc_controller_model_ControlNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_ControlNode_staticModel", arg1);

  internal static IntPtr la_avdecc_controller_model_EntityModelNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static ushort la_avdecc_controller_model_EntityModelNode_descriptorIndex_get(HandleRef self) => la.native.NativeHandles.Get<la.native.EntityModelNode>(self).DescriptorIndex;

  internal static void la_avdecc_controller_model_EntityModelNode_descriptorIndex_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.EntityModelNode>(self).DescriptorIndex = arg1;

  /// <summary>
  /// Throws and drops all 33 callbacks, so no managed EntityModelVisitor can be connected; the
  /// native entry point wires them up so that a traversal calls the managed overrides.
  /// </summary>
  internal static void la_avdecc_controller_model_EntityModelVisitor_director_connect(HandleRef self, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_0 arg1, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_1 arg2, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_2 arg3, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_3 arg4, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_4 arg5, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_5 arg6, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_6 arg7, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_7 arg8, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_8 arg9, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_9 arg10, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_10 arg11, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_11 arg12, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_12 arg13, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_13 arg14, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_14 arg15, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_15 arg16, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_16 arg17, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_17 arg18, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_18 arg19, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_19 arg20, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_20 arg21, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_21 arg22, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_22 arg23, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_23 arg24, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_24 arg25, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_25 arg26, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_26 arg27, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_27 arg28, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_28 arg29, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_29 arg30, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_30 arg31, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_31 arg32, global::la.avdecc.controller.model.EntityModelVisitor.SwigDelegateEntityModelVisitor_32 arg33) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_director_connect");

  /// <summary>
  /// Each visit overload here throws without reading its arguments, whereas the native one passes
  /// the node to the visitor.
  /// </summary>
  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_0(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_0");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_1(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_1");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_10(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_10");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_11(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_11");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_12(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_12");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_13(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_13");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_14(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_14");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_15(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_15");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_16(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_16");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_17(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_17");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_18(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_18");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_19(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_19");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_2(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_2");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_20(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_20");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_21(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_21");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_22(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_22");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_23(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_23");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_24(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_24");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_25(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_25");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_26(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_26");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_27(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_27");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_28(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_28");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_29(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_29");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_3(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_3");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_30(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_30");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_31(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_31");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_32(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_32");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_4(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_4");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_5(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_5");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_6(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_6");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_7(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_7");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_8(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_8");

  internal static void la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_9(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.la_avdecc_controller_model_EntityModelVisitor_visit__SWIG_9");

  internal static IntPtr la_avdecc_controller_model_EntityNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_EntityNode_configurations_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.EntityNode>(self).Configurations);

  /// <summary>
  /// Like the configuration setters, this shares the caller's dictionary instead of copying it into
  /// the node.
  /// </summary>
  internal static void la_avdecc_controller_model_EntityNode_configurations_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.EntityNode>(self).Configurations = la.native.NativeHandles.Get<Dictionary<ushort, la.native.ConfigurationNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_EntityNode_dynamicModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.EntityNode>(self).DynamicModel);

  internal static void la_avdecc_controller_model_EntityNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.EntityNode>(self).DynamicModel = la.native.NativeHandles.Get<la.native.EntityNodeDynamicModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_EntityNode_staticModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.EntityNode>(self).StaticModel);

  internal static void la_avdecc_controller_model_EntityNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.EntityNode>(self).StaticModel = la.native.NativeHandles.Get<la.native.EntityNodeStaticModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_JackInputNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_JackNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_JackNode_controls_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_JackNode_controls");

  internal static void la_avdecc_controller_model_JackNode_controls_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_JackNode_controls", arg1);

  internal static IntPtr la_avdecc_controller_model_JackNode_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_JackNode_dynamicModel");

  internal static void la_avdecc_controller_model_JackNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_JackNode_dynamicModel", arg1);

  internal static IntPtr la_avdecc_controller_model_JackNode_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_JackNode_staticModel");

  internal static void la_avdecc_controller_model_JackNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_JackNode_staticModel", arg1);

  internal static IntPtr la_avdecc_controller_model_JackOutputNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_LocaleNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_LocaleNode_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_LocaleNode_staticModel");

  internal static void la_avdecc_controller_model_LocaleNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_LocaleNode_staticModel", arg1);

  internal static IntPtr la_avdecc_controller_model_LocaleNode_strings_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_LocaleNode_strings");

  internal static void la_avdecc_controller_model_LocaleNode_strings_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_LocaleNode_strings", arg1);

  internal static ushort la_avdecc_controller_model_MediaClockChainNode_clockDomainIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_controller_model_MediaClockChainNode_clockDomainIndex");

  internal static void la_avdecc_controller_model_MediaClockChainNode_clockDomainIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_controller_model_MediaClockChainNode_clockDomainIndex", arg1);

  internal static ushort la_avdecc_controller_model_MediaClockChainNode_clockSourceIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_controller_model_MediaClockChainNode_clockSourceIndex");

  internal static void la_avdecc_controller_model_MediaClockChainNode_clockSourceIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_controller_model_MediaClockChainNode_clockSourceIndex", arg1);

  internal static IntPtr la_avdecc_controller_model_MediaClockChainNode_entityID_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.MediaClockChainNode>(self).EntityID);

  internal static void la_avdecc_controller_model_MediaClockChainNode_entityID_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.MediaClockChainNode>(self).EntityID = la.native.NativeHandles.Get<la.native.UniqueIdentifier>(arg1);

  internal static int la_avdecc_controller_model_MediaClockChainNode_status_get(HandleRef self) => (int)la.native.NativeHandles.Get<la.native.MediaClockChainNode>(self).Status;

  internal static void la_avdecc_controller_model_MediaClockChainNode_status_set(HandleRef self, int arg1) => la.native.NativeHandles.Get<la.native.MediaClockChainNode>(self).Status = (la.avdecc.controller.model.MediaClockChainNode.Status)arg1;

  internal static IntPtr la_avdecc_controller_model_MediaClockChainNode_streamInputIndex_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_MediaClockChainNode_streamInputIndex");

  internal static void la_avdecc_controller_model_MediaClockChainNode_streamInputIndex_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_MediaClockChainNode_streamInputIndex", arg1);

  internal static IntPtr la_avdecc_controller_model_MediaClockChainNode_streamOutputIndex_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_MediaClockChainNode_streamOutputIndex");

  internal static void la_avdecc_controller_model_MediaClockChainNode_streamOutputIndex_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_MediaClockChainNode_streamOutputIndex", arg1);

  internal static int la_avdecc_controller_model_MediaClockChainNode_type_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_controller_model_MediaClockChainNode_type");

  internal static void la_avdecc_controller_model_MediaClockChainNode_type_set(HandleRef self, int arg1) => la.native.NativeStore.Set(self, "la_avdecc_controller_model_MediaClockChainNode_type", arg1);

  internal static IntPtr la_avdecc_controller_model_MemoryObjectNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_MemoryObjectNode_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_MemoryObjectNode_dynamicModel");

  internal static void la_avdecc_controller_model_MemoryObjectNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_MemoryObjectNode_dynamicModel", arg1);

  internal static IntPtr la_avdecc_controller_model_MemoryObjectNode_staticModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.MemoryObjectNode>(self).StaticModel);

  internal static void la_avdecc_controller_model_MemoryObjectNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.MemoryObjectNode>(self).StaticModel = la.native.NativeHandles.Get<la.native.MemoryObjectNodeStaticModel>(arg1);

  internal static int la_avdecc_controller_model_Node_descriptorType_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_controller_model_Node_descriptorType");

  internal static void la_avdecc_controller_model_Node_descriptorType_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_controller_model_Node_descriptorType", arg1);

  internal static IntPtr la_avdecc_controller_model_PtpInstanceNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_PtpInstanceNode_controls_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_PtpInstanceNode_controls");

  internal static void la_avdecc_controller_model_PtpInstanceNode_controls_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_PtpInstanceNode_controls", arg1);

  internal static IntPtr la_avdecc_controller_model_PtpInstanceNode_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_PtpInstanceNode_dynamicModel");

  internal static void la_avdecc_controller_model_PtpInstanceNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_PtpInstanceNode_dynamicModel", arg1);

  internal static IntPtr la_avdecc_controller_model_PtpInstanceNode_ptpPorts_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_PtpInstanceNode_ptpPorts");

  internal static void la_avdecc_controller_model_PtpInstanceNode_ptpPorts_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_PtpInstanceNode_ptpPorts", arg1);

  internal static IntPtr la_avdecc_controller_model_PtpInstanceNode_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_PtpInstanceNode_staticModel");

  internal static void la_avdecc_controller_model_PtpInstanceNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_PtpInstanceNode_staticModel", arg1);

  internal static IntPtr la_avdecc_controller_model_PtpPortNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_PtpPortNode_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_PtpPortNode_dynamicModel");

  internal static void la_avdecc_controller_model_PtpPortNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_PtpPortNode_dynamicModel", arg1);

  internal static IntPtr la_avdecc_controller_model_PtpPortNode_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_PtpPortNode_staticModel");

  internal static void la_avdecc_controller_model_PtpPortNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_PtpPortNode_staticModel", arg1);

  internal static IntPtr la_avdecc_controller_model_RedundantStreamInputNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_RedundantStreamNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static ushort la_avdecc_controller_model_RedundantStreamNode_primaryStreamIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_controller_model_RedundantStreamNode_primaryStreamIndex");

  internal static void la_avdecc_controller_model_RedundantStreamNode_primaryStreamIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_controller_model_RedundantStreamNode_primaryStreamIndex", arg1);

  internal static IntPtr la_avdecc_controller_model_RedundantStreamNode_redundantStreams_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_RedundantStreamNode_redundantStreams");

  internal static void la_avdecc_controller_model_RedundantStreamNode_redundantStreams_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_RedundantStreamNode_redundantStreams", arg1);

  internal static IntPtr la_avdecc_controller_model_RedundantStreamNode_virtualName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_RedundantStreamNode_virtualName");

  internal static void la_avdecc_controller_model_RedundantStreamNode_virtualName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_RedundantStreamNode_virtualName", arg1);

  internal static IntPtr la_avdecc_controller_model_RedundantStreamOutputNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_StreamInputNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_StreamInputNode_dynamicModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamInputNode>(self).DynamicModel);

  internal static void la_avdecc_controller_model_StreamInputNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamInputNode>(self).DynamicModel = la.native.NativeHandles.Get<la.native.StreamInputNodeDynamicModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_StreamNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static bool la_avdecc_controller_model_StreamNode_isRedundant_get(HandleRef self) => la.native.NativeStore.Get<bool>(self, "la_avdecc_controller_model_StreamNode_isRedundant");

  internal static void la_avdecc_controller_model_StreamNode_isRedundant_set(HandleRef self, bool arg1) => la.native.NativeStore.Set(self, "la_avdecc_controller_model_StreamNode_isRedundant", arg1);

  internal static IntPtr la_avdecc_controller_model_StreamNode_staticModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamNode>(self).StaticModel);

  internal static void la_avdecc_controller_model_StreamNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamNode>(self).StaticModel = la.native.NativeHandles.Get<la.native.StreamNodeStaticModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_StreamOutputNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_StreamOutputNode_dynamicModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamOutputNode>(self).DynamicModel);

  internal static void la_avdecc_controller_model_StreamOutputNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamOutputNode>(self).DynamicModel = la.native.NativeHandles.Get<la.native.StreamOutputNodeDynamicModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_StreamPortInputNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_StreamPortNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_StreamPortNode_audioClusters_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamPortNode>(self).AudioClusters);

  /// <summary>
  /// Shares the caller's dictionary of clusters rather than copying it; the audioMaps setter below
  /// does the same.
  /// </summary>
  internal static void la_avdecc_controller_model_StreamPortNode_audioClusters_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamPortNode>(self).AudioClusters = la.native.NativeHandles.Get<Dictionary<ushort, la.native.AudioClusterNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_StreamPortNode_audioMaps_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamPortNode>(self).AudioMaps);

  internal static void la_avdecc_controller_model_StreamPortNode_audioMaps_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamPortNode>(self).AudioMaps = la.native.NativeHandles.Get<Dictionary<ushort, la.native.AudioMapNode>>(arg1);

  internal static IntPtr la_avdecc_controller_model_StreamPortNode_controls_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_StreamPortNode_controls");

  internal static void la_avdecc_controller_model_StreamPortNode_controls_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_StreamPortNode_controls", arg1);

  internal static IntPtr la_avdecc_controller_model_StreamPortNode_staticModel_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamPortNode>(self).StaticModel);

  internal static void la_avdecc_controller_model_StreamPortNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamPortNode>(self).StaticModel = la.native.NativeHandles.Get<la.native.StreamPortNodeStaticModel>(arg1);

  internal static IntPtr la_avdecc_controller_model_StreamPortOutputNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_StringsNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_StringsNode_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_StringsNode_staticModel");

  internal static void la_avdecc_controller_model_StringsNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_StringsNode_staticModel", arg1);

  internal static IntPtr la_avdecc_controller_model_TimingNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_controller_model_TimingNode_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_TimingNode_dynamicModel");

  internal static void la_avdecc_controller_model_TimingNode_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_TimingNode_dynamicModel", arg1);

  internal static IntPtr la_avdecc_controller_model_TimingNode_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_controller_model_TimingNode_staticModel");

  internal static void la_avdecc_controller_model_TimingNode_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_controller_model_TimingNode_staticModel", arg1);

  internal static IntPtr la_avdecc_controller_model_VirtualNode_SWIGUpcast(IntPtr arg0) => arg0;

  internal static uint la_avdecc_controller_model_VirtualNode_virtualIndex_get(HandleRef self) => la.native.NativeStore.Get<uint>(self, "la_avdecc_controller_model_VirtualNode_virtualIndex");

  internal static void la_avdecc_controller_model_VirtualNode_virtualIndex_set(HandleRef self, uint arg1) => la.native.NativeStore.Set(self, "la_avdecc_controller_model_VirtualNode_virtualIndex", arg1);

  /// <summary>
  /// The handler constructors throw, so none of these handler wrappers can be built in this stub;
  /// of their entry points, only the delete ones, which free the handle, run without throwing.
  /// </summary>
  internal static IntPtr new_Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative__SWIG_0(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative__SWIG_0");

  internal static IntPtr new_Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_AaCommandStatus_DeviceMemoryBufferNative__SWIG_1");

  internal static IntPtr new_Handler_Entity_AemCommandStatus() => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatus");

  internal static IntPtr new_Handler_Entity_AemCommandStatusNative__SWIG_0(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatusNative__SWIG_0");

  internal static IntPtr new_Handler_Entity_AemCommandStatusNative__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatusNative__SWIG_1");

  internal static IntPtr new_Handler_Entity_AemCommandStatus_OperationID() => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatus_OperationID");

  internal static IntPtr new_Handler_Entity_AemCommandStatus_OperationIDNative__SWIG_0(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatus_OperationIDNative__SWIG_0");

  internal static IntPtr new_Handler_Entity_AemCommandStatus_OperationIDNative__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_AemCommandStatus_OperationIDNative__SWIG_1");

  internal static IntPtr new_Handler_Entity_DescriptorIndex_ControlStatusNative__SWIG_0(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_DescriptorIndex_ControlStatusNative__SWIG_0");

  internal static IntPtr new_Handler_Entity_DescriptorIndex_ControlStatusNative__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_DescriptorIndex_ControlStatusNative__SWIG_1");

  internal static IntPtr new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus() => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatus");

  internal static IntPtr new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative__SWIG_0(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative__SWIG_0");

  internal static IntPtr new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_ControlStatusNative__SWIG_1");

  internal static IntPtr new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus() => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatus");

  internal static IntPtr new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative__SWIG_0(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative__SWIG_0");

  internal static IntPtr new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_Handler_Entity_Entity_DescriptorIndex_DescriptorIndex_uint16_ConnectionFlags_ControlStatusNative__SWIG_1");

  internal static IntPtr new_OptMilanInfo__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  /// <summary>
  /// Whether arg0 holds an Optional or a bare value is decided by the type of its stored object: an
  /// Optional contributes its value, and anything else is wrapped as it is. The native overloads
  /// are told apart by their declared argument types.
  /// </summary>
  internal static IntPtr new_OptMilanInfo__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  /// <summary>
  /// Runs the same code as the overload above, so either overload accepts either kind of argument.
  /// </summary>
  internal static IntPtr new_OptMilanInfo__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  /// <summary>
  /// Throws, so no ControlledEntityGuard can be constructed in this stub, whereas the native
  /// constructor builds a guard from the one passed in.
  /// </summary>
  internal static IntPtr new_la_avdecc_controller_ControlledEntityGuard__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_ControlledEntityGuard__SWIG_1");

  /// <summary>
  /// Throws and ignores arg0, whereas the native constructor builds the node. Most node
  /// constructors below do the same; only EntityNode, MediaClockChainNode and Node produce an
  /// object.
  /// </summary>
  internal static IntPtr new_la_avdecc_controller_model_AudioClusterNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_AudioClusterNode");

  internal static IntPtr new_la_avdecc_controller_model_AudioMapNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_AudioMapNode");

  internal static IntPtr new_la_avdecc_controller_model_AudioUnitNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_AudioUnitNode");

  internal static IntPtr new_la_avdecc_controller_model_AvbInterfaceNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_AvbInterfaceNode");

  internal static IntPtr new_la_avdecc_controller_model_ClockDomainNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_ClockDomainNode");

  internal static IntPtr new_la_avdecc_controller_model_ClockSourceNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_ClockSourceNode");

  internal static IntPtr new_la_avdecc_controller_model_ConfigurationNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_ConfigurationNode");

  internal static IntPtr new_la_avdecc_controller_model_ControlNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_ControlNode");

  internal static IntPtr new_la_avdecc_controller_model_EntityModelNode(ushort arg0, ushort arg1) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_EntityModelNode");

  /// <summary>
  /// Both visitor constructors throw, so together with director_connect no visitor exists in this
  /// stub.
  /// </summary>
  internal static IntPtr new_la_avdecc_controller_model_EntityModelVisitor__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_EntityModelVisitor__SWIG_0");

  internal static IntPtr new_la_avdecc_controller_model_EntityModelVisitor__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_EntityModelVisitor__SWIG_1");

  internal static IntPtr new_la_avdecc_controller_model_EntityNode() => la.native.NativeHandles.Own(new la.native.EntityNode());

  internal static IntPtr new_la_avdecc_controller_model_JackInputNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_JackInputNode");

  internal static IntPtr new_la_avdecc_controller_model_JackOutputNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_JackOutputNode");

  internal static IntPtr new_la_avdecc_controller_model_LocaleNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_LocaleNode");

  internal static IntPtr new_la_avdecc_controller_model_MediaClockChainNode() => la.native.NativeHandles.Own(new la.native.MediaClockChainNode());

  internal static IntPtr new_la_avdecc_controller_model_MemoryObjectNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_MemoryObjectNode");

  internal static IntPtr new_la_avdecc_controller_model_Node() => la.native.NativeHandles.Own(new la.native.Node());

  internal static IntPtr new_la_avdecc_controller_model_PtpInstanceNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_PtpInstanceNode");

  internal static IntPtr new_la_avdecc_controller_model_PtpPortNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_PtpPortNode");

  internal static IntPtr new_la_avdecc_controller_model_RedundantStreamInputNode(uint arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_RedundantStreamInputNode");

  internal static IntPtr new_la_avdecc_controller_model_RedundantStreamOutputNode(uint arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_RedundantStreamOutputNode");

  internal static IntPtr new_la_avdecc_controller_model_StreamInputNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_StreamInputNode");

  internal static IntPtr new_la_avdecc_controller_model_StreamOutputNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_StreamOutputNode");

  internal static IntPtr new_la_avdecc_controller_model_StreamPortInputNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_StreamPortInputNode");

  internal static IntPtr new_la_avdecc_controller_model_StreamPortOutputNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_StreamPortOutputNode");

  internal static IntPtr new_la_avdecc_controller_model_StringsNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_StringsNode");

  internal static IntPtr new_la_avdecc_controller_model_TimingNode(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_TimingNode");

  /// <summary>
  /// Throws and ignores both arguments, like the other throwing node constructors.
  /// </summary>
  internal static IntPtr new_la_avdecc_controller_model_VirtualNode(ushort arg0, uint arg1) => throw la.native.NativeStore.Unsupported("avdeccControllerPINVOKE.new_la_avdecc_controller_model_VirtualNode");
}
