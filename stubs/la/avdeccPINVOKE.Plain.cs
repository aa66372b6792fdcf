// Stands in for the native AVDECC controller library: the plain avdeccPINVOKE entry points (field accessors, plain constructors, casts, deletes, optionals; the rest unsupported).
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Plain entry points of the native library: fields read and write the model, or the generic store where the model has no such field; constructors create model objects; casts are the identity; deletes release the pointer; entry points nothing implements throw NotSupportedException naming themselves.
/// </summary>
internal static partial class avdeccPINVOKE {
  /// <summary>
  /// The native library runs the C++ handler with these arguments, but this stub throws
  /// NotSupportedException, so calling such a handler from managed code never completes.
  /// </summary>
  internal static void Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative_Invoke(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5, HandleRef arg6) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative_Invoke");

  /// <summary>
  /// SWIG's director_connect passes these three delegates to the native director so that native
  /// calls reach managed overrides; this stub throws NotSupportedException and registers none of
  /// them.
  /// </summary>
  internal static void Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_director_connect(HandleRef self, global::Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters.SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_0 arg1, global::Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters.SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_1 arg2, global::Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters.SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_2 arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters_director_connect");

  /// <summary>
  /// As with the stream-counter handler above, the native library invokes the C++ audio-mappings
  /// handler here, while this stub throws NotSupportedException before any argument is used.
  /// </summary>
  internal static void Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative_Invoke(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative_Invoke");

  /// <summary>
  /// No delegate is handed to a native director here: where SWIG's director_connect would store
  /// these callbacks, this stub throws NotSupportedException.
  /// </summary>
  internal static void Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_director_connect(HandleRef self, global::Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings.SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_0 arg1, global::Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings.SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_1 arg2, global::Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings.SwigDelegateHandler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_2 arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings_director_connect");

  internal static bool OptAvbInterfaceCounters_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptAvbInterfaceCounters_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static bool OptAvbInterfaceInfo_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptAvbInterfaceInfo_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static bool OptBool_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static bool OptBool_value(HandleRef self) => System.Convert.ToBoolean(la.native.Optional.Of(self).Value);

  internal static bool OptClockDomainCounters_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptClockDomainCounters_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static bool OptEntityCounters_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptEntityCounters_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static bool OptMacAddress_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptMacAddress_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static bool OptMsrpFailureCode_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static int OptMsrpFailureCode_value(HandleRef self) => System.Convert.ToInt32(la.native.Optional.Of(self).Value);

  internal static bool OptStdString_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static string OptStdString_value(HandleRef self) => System.Convert.ToString(la.native.Optional.Of(self).Value);

  internal static bool OptStreamDynamicInfo_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptStreamDynamicInfo_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static bool OptStreamInputCounters_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptStreamInputCounters_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static bool OptStreamOutputCounters_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptStreamOutputCounters_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static bool OptUInt16_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static ushort OptUInt16_value(HandleRef self) => System.Convert.ToUInt16(la.native.Optional.Of(self).Value);

  internal static bool OptUInt32_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static uint OptUInt32_value(HandleRef self) => System.Convert.ToUInt32(la.native.Optional.Of(self).Value);

  internal static bool OptUInt64_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static ulong OptUInt64_value(HandleRef self) => System.Convert.ToUInt64(la.native.Optional.Of(self).Value);

  internal static void delete_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptAvbInterfaceCounters(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptAvbInterfaceInfo(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptBool(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptClockDomainCounters(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptEntityCounters(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptMacAddress(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptMsrpFailureCode(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptStdString(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptStreamDynamicInfo(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptStreamInputCounters(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptStreamOutputCounters(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptUInt16(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptUInt32(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptUInt64(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_controller_Delegate(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AudioClusterNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AudioClusterNodeModels(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AudioClusterNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AudioMapNodeModels(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AudioMapNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AudioUnitNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AudioUnitTree(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AvbInterfaceInfo(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AvbInterfaceNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AvbInterfaceNodeModels(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AvbInterfaceNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ClockDomainNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ClockDomainNodeModels(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ClockDomainNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ClockSourceNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ClockSourceNodeModels(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ClockSourceNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ConfigurationNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ConfigurationNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ConfigurationTree(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_LocaleNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_LocaleTree(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_MemoryObjectNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_MemoryObjectNodeModels(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_MemoryObjectNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_PtpInstanceNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_PtpInstanceNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_PtpInstanceTree(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamDynamicInfo(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamInputConnectionInfo(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamInputNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamInputNodeModels(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamOutputNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamOutputNodeModels(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamPortNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamPortNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamPortTree(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StringsNodeModels(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StringsNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_TimingNodeDynamicModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_TimingNodeModels(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_TimingNodeStaticModel(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_logger_LogItem(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_logger_Logger_Observer(HandleRef self) => la.native.NativeHandles.Free(self);

  /// <summary>
  /// The native upcast is a C++ derived-to-base pointer conversion, which can change the address;
  /// this stub hands back the same IntPtr it was given.
  /// </summary>
  internal static IntPtr la_avdecc_entity_ControllerEntity_SWIGUpcast(IntPtr arg0) => arg0;

  /// <summary>
  /// The native controller entity performs this call. Here it throws NotSupportedException, as does
  /// the one-argument overload below.
  /// </summary>
  internal static void la_avdecc_entity_ControllerEntity_disableEntityAdvertising__SWIG_0(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_ControllerEntity_disableEntityAdvertising__SWIG_0");

  internal static void la_avdecc_entity_ControllerEntity_disableEntityAdvertising__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_ControllerEntity_disableEntityAdvertising__SWIG_1");

  /// <summary>
  /// The native entity returns the bool result of the call, but this stub throws
  /// NotSupportedException rather than returning false, so callers get an exception, not a failed
  /// result.
  /// </summary>
  internal static bool la_avdecc_entity_ControllerEntity_discoverRemoteEntities(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_ControllerEntity_discoverRemoteEntities");

  /// <summary>
  /// The native library acts on the given entity and returns a bool. This stub throws
  /// NotSupportedException regardless of the identifier passed.
  /// </summary>
  internal static bool la_avdecc_entity_ControllerEntity_discoverRemoteEntity(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_ControllerEntity_discoverRemoteEntity");

  /// <summary>
  /// Both overloads of this call, with and without the last argument, throw NotSupportedException
  /// here instead of returning the native bool result.
  /// </summary>
  internal static bool la_avdecc_entity_ControllerEntity_enableEntityAdvertising__SWIG_0(HandleRef self, uint arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_ControllerEntity_enableEntityAdvertising__SWIG_0");

  internal static bool la_avdecc_entity_ControllerEntity_enableEntityAdvertising__SWIG_1(HandleRef self, uint arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_ControllerEntity_enableEntityAdvertising__SWIG_1");

  /// <summary>
  /// The native entity applies the given delay. This stub throws NotSupportedException, so the
  /// delay cannot be set through it.
  /// </summary>
  internal static void la_avdecc_entity_ControllerEntity_setAutomaticDiscoveryDelay(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_ControllerEntity_setAutomaticDiscoveryDelay");

  /// <summary>
  /// The native entity keeps the delegate it is given. This stub throws NotSupportedException, so
  /// no controller delegate can be attached through it.
  /// </summary>
  internal static void la_avdecc_entity_ControllerEntity_setControllerDelegate(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_ControllerEntity_setControllerDelegate");

  /// <summary>
  /// SWIG's director_connect gives all 68 callbacks to the native director so that native
  /// notifications reach managed overrides; this stub throws NotSupportedException and keeps none
  /// of them.
  /// </summary>
  internal static void la_avdecc_entity_controller_Delegate_director_connect(HandleRef self, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_0 arg1, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_1 arg2, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_2 arg3, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_3 arg4, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_4 arg5, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_5 arg6, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_6 arg7, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_7 arg8, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_8 arg9, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_9 arg10, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_10 arg11, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_11 arg12, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_12 arg13, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_13 arg14, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_14 arg15, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_15 arg16, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_16 arg17, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_17 arg18, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_18 arg19, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_19 arg20, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_20 arg21, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_21 arg22, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_22 arg23, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_23 arg24, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_24 arg25, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_25 arg26, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_26 arg27, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_27 arg28, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_28 arg29, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_29 arg30, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_30 arg31, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_31 arg32, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_32 arg33, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_33 arg34, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_34 arg35, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_35 arg36, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_36 arg37, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_37 arg38, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_38 arg39, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_39 arg40, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_40 arg41, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_41 arg42, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_42 arg43, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_43 arg44, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_44 arg45, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_45 arg46, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_46 arg47, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_47 arg48, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_48 arg49, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_49 arg50, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_50 arg51, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_51 arg52, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_52 arg53, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_53 arg54, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_54 arg55, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_55 arg56, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_56 arg57, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_57 arg58, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_58 arg59, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_59 arg60, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_60 arg61, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_61 arg62, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_62 arg63, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_63 arg64, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_64 arg65, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_65 arg66, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_66 arg67, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_67 arg68, global::la.avdecc.entity.controller.Delegate.SwigDelegateDelegate_68 arg69) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_director_connect");

  /// <summary>
  /// The native library runs the C++ Delegate method with these arguments. This stub throws
  /// NotSupportedException, as does each Delegate notification entry below.
  /// </summary>
  internal static void la_avdecc_entity_controller_Delegate_onAecpResponseTime(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAecpResponseTime");

  internal static void la_avdecc_entity_controller_Delegate_onAecpRetry(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAecpRetry");

  internal static void la_avdecc_entity_controller_Delegate_onAecpTimeout(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAecpTimeout");

  internal static void la_avdecc_entity_controller_Delegate_onAecpUnexpectedResponse(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAecpUnexpectedResponse");

  /// <summary>
  /// Where the native Delegate method would run with the entity, controller and descriptor
  /// arguments, this stub throws NotSupportedException without reading them.
  /// </summary>
  internal static void la_avdecc_entity_controller_Delegate_onAemAecpUnsolicitedReceived(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAemAecpUnsolicitedReceived");

  internal static void la_avdecc_entity_controller_Delegate_onAsPathChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAsPathChanged");

  internal static void la_avdecc_entity_controller_Delegate_onAssociationIDChanged(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAssociationIDChanged");

  internal static void la_avdecc_entity_controller_Delegate_onAudioClusterNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAudioClusterNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onAudioUnitNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAudioUnitNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onAudioUnitSamplingRateChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAudioUnitSamplingRateChanged");

  internal static void la_avdecc_entity_controller_Delegate_onAvbInfoChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAvbInfoChanged");

  internal static void la_avdecc_entity_controller_Delegate_onAvbInterfaceCountersChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAvbInterfaceCountersChanged");

  internal static void la_avdecc_entity_controller_Delegate_onAvbInterfaceNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onAvbInterfaceNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onClockDomainCountersChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onClockDomainCountersChanged");

  internal static void la_avdecc_entity_controller_Delegate_onClockDomainNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onClockDomainNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onClockSourceChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onClockSourceChanged");

  internal static void la_avdecc_entity_controller_Delegate_onClockSourceNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onClockSourceNameChanged");

  /// <summary>
  /// The configuration-change notification throws NotSupportedException here, while the native
  /// library runs the C++ method.
  /// </summary>
  internal static void la_avdecc_entity_controller_Delegate_onConfigurationChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onConfigurationChanged");

  internal static void la_avdecc_entity_controller_Delegate_onConfigurationNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onConfigurationNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onControlNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onControlNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onControlValuesChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onControlValuesChanged");

  internal static void la_avdecc_entity_controller_Delegate_onControllerConnectResponseSniffed(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, ushort arg4, HandleRef arg5, ushort arg6) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onControllerConnectResponseSniffed");

  internal static void la_avdecc_entity_controller_Delegate_onControllerDisconnectResponseSniffed(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, ushort arg4, HandleRef arg5, ushort arg6) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onControllerDisconnectResponseSniffed");

  internal static void la_avdecc_entity_controller_Delegate_onDeregisteredFromUnsolicitedNotifications(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onDeregisteredFromUnsolicitedNotifications");

  /// <summary>
  /// Acquire, lock, release and unlock notifications all throw NotSupportedException in this stub,
  /// unlike the native methods, which run with these arguments.
  /// </summary>
  internal static void la_avdecc_entity_controller_Delegate_onEntityAcquired(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, ushort arg4, ushort arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityAcquired");

  internal static void la_avdecc_entity_controller_Delegate_onEntityCountersChanged(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityCountersChanged");

  internal static void la_avdecc_entity_controller_Delegate_onEntityGroupNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityGroupNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onEntityIdentifyNotification(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityIdentifyNotification");

  internal static void la_avdecc_entity_controller_Delegate_onEntityLocked(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, ushort arg4, ushort arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityLocked");

  internal static void la_avdecc_entity_controller_Delegate_onEntityNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityNameChanged");

  /// <summary>
  /// The offline notification throws NotSupportedException here, as does the online notification
  /// below; the native library runs both C++ methods.
  /// </summary>
  internal static void la_avdecc_entity_controller_Delegate_onEntityOffline(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityOffline");

  internal static void la_avdecc_entity_controller_Delegate_onEntityOnline(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityOnline");

  internal static void la_avdecc_entity_controller_Delegate_onEntityReleased(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, ushort arg4, ushort arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityReleased");

  internal static void la_avdecc_entity_controller_Delegate_onEntityUnlocked(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, ushort arg4, ushort arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityUnlocked");

  /// <summary>
  /// This update notification throws NotSupportedException here rather than running the native C++
  /// method.
  /// </summary>
  internal static void la_avdecc_entity_controller_Delegate_onEntityUpdate(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onEntityUpdate");

  internal static void la_avdecc_entity_controller_Delegate_onGetListenerStreamStateResponseSniffed(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, ushort arg4, HandleRef arg5, ushort arg6) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onGetListenerStreamStateResponseSniffed");

  internal static void la_avdecc_entity_controller_Delegate_onGetTalkerStreamStateResponseSniffed(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, ushort arg4, HandleRef arg5, ushort arg6) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onGetTalkerStreamStateResponseSniffed");

  internal static void la_avdecc_entity_controller_Delegate_onJackInputNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onJackInputNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onJackOutputNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onJackOutputNameChanged");

  /// <summary>
  /// Each sniffed ACMP response notification throws NotSupportedException in this stub, while the
  /// native library runs the matching C++ method.
  /// </summary>
  internal static void la_avdecc_entity_controller_Delegate_onListenerConnectResponseSniffed(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, ushort arg4, HandleRef arg5, ushort arg6) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onListenerConnectResponseSniffed");

  internal static void la_avdecc_entity_controller_Delegate_onListenerDisconnectResponseSniffed(HandleRef self, HandleRef arg1, HandleRef arg2, HandleRef arg3, ushort arg4, HandleRef arg5, ushort arg6) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onListenerDisconnectResponseSniffed");

  internal static void la_avdecc_entity_controller_Delegate_onMaxTransitTimeChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onMaxTransitTimeChanged");

  internal static void la_avdecc_entity_controller_Delegate_onMemoryObjectLengthChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, ulong arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onMemoryObjectLengthChanged");

  internal static void la_avdecc_entity_controller_Delegate_onMemoryObjectNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onMemoryObjectNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onOperationStatus(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, ushort arg5, ushort arg6) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onOperationStatus");

  internal static void la_avdecc_entity_controller_Delegate_onPtpInstanceNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onPtpInstanceNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onPtpPortNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onPtpPortNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onSensorClusterSamplingRateChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onSensorClusterSamplingRateChanged");

  internal static void la_avdecc_entity_controller_Delegate_onStreamInputCountersChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputCountersChanged");

  internal static void la_avdecc_entity_controller_Delegate_onStreamInputFormatChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputFormatChanged");

  /// <summary>
  /// The trailing bool is passed through to the native method in the real library. This stub throws
  /// NotSupportedException before reading any argument.
  /// </summary>
  internal static void la_avdecc_entity_controller_Delegate_onStreamInputInfoChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4, bool arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputInfoChanged");

  internal static void la_avdecc_entity_controller_Delegate_onStreamInputNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onStreamInputStarted(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputStarted");

  internal static void la_avdecc_entity_controller_Delegate_onStreamInputStopped(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamInputStopped");

  internal static void la_avdecc_entity_controller_Delegate_onStreamOutputCountersChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputCountersChanged");

  internal static void la_avdecc_entity_controller_Delegate_onStreamOutputFormatChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputFormatChanged");

  internal static void la_avdecc_entity_controller_Delegate_onStreamOutputInfoChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4, bool arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputInfoChanged");

  internal static void la_avdecc_entity_controller_Delegate_onStreamOutputNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputNameChanged");

  internal static void la_avdecc_entity_controller_Delegate_onStreamOutputStarted(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputStarted");

  internal static void la_avdecc_entity_controller_Delegate_onStreamOutputStopped(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamOutputStopped");

  /// <summary>
  /// The added, changed and removed audio-mapping notifications for input and output stream ports
  /// all throw NotSupportedException in this stub, unlike the native methods.
  /// </summary>
  internal static void la_avdecc_entity_controller_Delegate_onStreamPortInputAudioMappingsAdded(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortInputAudioMappingsAdded");

  internal static void la_avdecc_entity_controller_Delegate_onStreamPortInputAudioMappingsChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, ushort arg5, HandleRef arg6) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortInputAudioMappingsChanged");

  internal static void la_avdecc_entity_controller_Delegate_onStreamPortInputAudioMappingsRemoved(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortInputAudioMappingsRemoved");

  internal static void la_avdecc_entity_controller_Delegate_onStreamPortOutputAudioMappingsAdded(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortOutputAudioMappingsAdded");

  internal static void la_avdecc_entity_controller_Delegate_onStreamPortOutputAudioMappingsChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, ushort arg5, HandleRef arg6) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortOutputAudioMappingsChanged");

  internal static void la_avdecc_entity_controller_Delegate_onStreamPortOutputAudioMappingsRemoved(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onStreamPortOutputAudioMappingsRemoved");

  internal static void la_avdecc_entity_controller_Delegate_onTimingNameChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, ushort arg4, HandleRef arg5) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onTimingNameChanged");

  /// <summary>
  /// The transport-error notification throws NotSupportedException here instead of running the
  /// native method.
  /// </summary>
  internal static void la_avdecc_entity_controller_Delegate_onTransportError(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onTransportError");

  internal static void la_avdecc_entity_controller_Delegate_onVideoClusterSamplingRateChanged(HandleRef self, HandleRef arg1, HandleRef arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Delegate_onVideoClusterSamplingRateChanged");

  /// <summary>
  /// The native controller interface carries out this command with these arguments. This stub
  /// throws NotSupportedException, as do all Interface entries down to setStreamOutputInfo.
  /// </summary>
  internal static void la_avdecc_entity_controller_Interface_addStreamPortInputAudioMappings(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_addStreamPortInputAudioMappings");

  internal static void la_avdecc_entity_controller_Interface_addStreamPortOutputAudioMappings(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_addStreamPortOutputAudioMappings");

  /// <summary>
  /// Reading the configuration throws NotSupportedException here, while the native interface issues
  /// the command.
  /// </summary>
  internal static void la_avdecc_entity_controller_Interface_getConfiguration(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_getConfiguration");

  internal static void la_avdecc_entity_controller_Interface_getStreamInputFormat(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_getStreamInputFormat");

  internal static void la_avdecc_entity_controller_Interface_getStreamOutputFormat(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_getStreamOutputFormat");

  /// <summary>
  /// Both stream-port audio-map queries, input and output, throw NotSupportedException in this stub
  /// instead of reaching the native interface.
  /// </summary>
  internal static void la_avdecc_entity_controller_Interface_getStreamPortInputAudioMap(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_getStreamPortInputAudioMap");

  internal static void la_avdecc_entity_controller_Interface_getStreamPortOutputAudioMap(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_getStreamPortOutputAudioMap");

  /// <summary>
  /// Each read-descriptor entry from here to the timing descriptor throws NotSupportedException in
  /// this stub, while the native interface reads the descriptor at the given indexes.
  /// </summary>
  internal static void la_avdecc_entity_controller_Interface_readAudioClusterDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readAudioClusterDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readAudioMapDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readAudioMapDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readClockDomainDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readClockDomainDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readControlDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readControlDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readExternalPortInputDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readExternalPortInputDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readExternalPortOutputDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readExternalPortOutputDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readInternalPortInputDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readInternalPortInputDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readInternalPortOutputDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readInternalPortOutputDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readPtpInstanceDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readPtpInstanceDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readPtpPortDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readPtpPortDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readStreamPortInputDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readStreamPortInputDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readStreamPortOutputDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readStreamPortOutputDescriptor");

  internal static void la_avdecc_entity_controller_Interface_readTimingDescriptor(HandleRef self, HandleRef arg1, ushort arg2, ushort arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_readTimingDescriptor");

  internal static void la_avdecc_entity_controller_Interface_removeStreamPortInputAudioMappings(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_removeStreamPortInputAudioMappings");

  internal static void la_avdecc_entity_controller_Interface_removeStreamPortOutputAudioMappings(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_removeStreamPortOutputAudioMappings");

  /// <summary>
  /// Setting the configuration throws NotSupportedException here, unlike the native interface,
  /// which performs the command.
  /// </summary>
  internal static void la_avdecc_entity_controller_Interface_setConfiguration(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_setConfiguration");

  /// <summary>
  /// The stream format and stream info setters, for input and output, throw NotSupportedException
  /// in this stub rather than sending the native command.
  /// </summary>
  internal static void la_avdecc_entity_controller_Interface_setStreamInputFormat(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_setStreamInputFormat");

  internal static void la_avdecc_entity_controller_Interface_setStreamInputInfo(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_setStreamInputInfo");

  internal static void la_avdecc_entity_controller_Interface_setStreamOutputFormat(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_setStreamOutputFormat");

  internal static void la_avdecc_entity_controller_Interface_setStreamOutputInfo(HandleRef self, HandleRef arg1, ushort arg2, HandleRef arg3, HandleRef arg4) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_controller_Interface_setStreamOutputInfo");

  internal static IntPtr la_avdecc_entity_model_AudioClusterNodeDynamicModel_objectName_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AudioClusterNodeDynamicModel>(self).ObjectName);

  internal static void la_avdecc_entity_model_AudioClusterNodeDynamicModel_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioClusterNodeDynamicModel_objectName", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioClusterNodeModels_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioClusterNodeModels_dynamicModel");

  internal static void la_avdecc_entity_model_AudioClusterNodeModels_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioClusterNodeModels_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioClusterNodeModels_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioClusterNodeModels_staticModel");

  internal static void la_avdecc_entity_model_AudioClusterNodeModels_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioClusterNodeModels_staticModel", arg1);

  internal static uint la_avdecc_entity_model_AudioClusterNodeStaticModel_blockLatency_get(HandleRef self) => la.native.NativeStore.Get<uint>(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_blockLatency");

  internal static void la_avdecc_entity_model_AudioClusterNodeStaticModel_blockLatency_set(HandleRef self, uint arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_blockLatency", arg1);

  internal static ushort la_avdecc_entity_model_AudioClusterNodeStaticModel_channelCount_get(HandleRef self) => la.native.NativeHandles.Get<la.native.AudioClusterNodeStaticModel>(self).ChannelCount;

  internal static void la_avdecc_entity_model_AudioClusterNodeStaticModel_channelCount_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_channelCount", arg1);

  internal static int la_avdecc_entity_model_AudioClusterNodeStaticModel_format_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_format");

  internal static void la_avdecc_entity_model_AudioClusterNodeStaticModel_format_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_format", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioClusterNodeStaticModel_localizedDescription_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AudioClusterNodeStaticModel>(self).LocalizedDescription);

  internal static void la_avdecc_entity_model_AudioClusterNodeStaticModel_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_localizedDescription", arg1);

  internal static uint la_avdecc_entity_model_AudioClusterNodeStaticModel_pathLatency_get(HandleRef self) => la.native.NativeStore.Get<uint>(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_pathLatency");

  internal static void la_avdecc_entity_model_AudioClusterNodeStaticModel_pathLatency_set(HandleRef self, uint arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_pathLatency", arg1);

  internal static ushort la_avdecc_entity_model_AudioClusterNodeStaticModel_signalIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_signalIndex");

  internal static void la_avdecc_entity_model_AudioClusterNodeStaticModel_signalIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_signalIndex", arg1);

  internal static ushort la_avdecc_entity_model_AudioClusterNodeStaticModel_signalOutput_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_signalOutput");

  internal static void la_avdecc_entity_model_AudioClusterNodeStaticModel_signalOutput_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_signalOutput", arg1);

  internal static int la_avdecc_entity_model_AudioClusterNodeStaticModel_signalType_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_signalType");

  internal static void la_avdecc_entity_model_AudioClusterNodeStaticModel_signalType_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterNodeStaticModel_signalType", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioMapNodeModels_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioMapNodeModels_staticModel");

  internal static void la_avdecc_entity_model_AudioMapNodeModels_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioMapNodeModels_staticModel", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioMapNodeStaticModel_mappings_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AudioMapNodeStaticModel>(self).Mappings);

  internal static void la_avdecc_entity_model_AudioMapNodeStaticModel_mappings_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.AudioMapNodeStaticModel>(self).Mappings = la.native.NativeHandles.Get<List<la.native.AudioMapping>>(arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseCombiner_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseCombiner");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseCombiner_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseCombiner", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControlBlock_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControlBlock");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControlBlock_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControlBlock", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControl_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControl");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControl_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseControl", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseDemultiplexer_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseDemultiplexer");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseDemultiplexer_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseDemultiplexer", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalInputPort_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalInputPort");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalInputPort_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalInputPort", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalOutputPort_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalOutputPort");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalOutputPort_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseExternalOutputPort", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalInputPort_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalInputPort");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalInputPort_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalInputPort", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalOutputPort_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalOutputPort");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalOutputPort_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseInternalOutputPort", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMatrix_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMatrix");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMatrix_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMatrix", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMixer_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMixer");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMixer_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMixer", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMultiplexer_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMultiplexer");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMultiplexer_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseMultiplexer", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSignalSelector_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSignalSelector");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSignalSelector_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSignalSelector", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSplitter_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSplitter");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSplitter_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseSplitter", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamInputPort_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamInputPort");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamInputPort_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamInputPort", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamOutputPort_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamOutputPort");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamOutputPort_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseStreamOutputPort", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_baseTranscoder_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseTranscoder");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_baseTranscoder_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_baseTranscoder", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_clockDomainIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_clockDomainIndex");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_clockDomainIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_clockDomainIndex", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioUnitNodeStaticModel_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_localizedDescription");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_localizedDescription", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfCombiners_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfCombiners");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfCombiners_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfCombiners", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControlBlocks_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControlBlocks");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControlBlocks_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControlBlocks", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControls_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControls");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControls_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfControls", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfDemultiplexers_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfDemultiplexers");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfDemultiplexers_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfDemultiplexers", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalInputPorts_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalInputPorts");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalInputPorts_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalInputPorts", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalOutputPorts_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalOutputPorts");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalOutputPorts_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfExternalOutputPorts", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalInputPorts_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalInputPorts");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalInputPorts_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalInputPorts", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalOutputPorts_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalOutputPorts");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalOutputPorts_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfInternalOutputPorts", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMatrices_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMatrices");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMatrices_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMatrices", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMixers_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMixers");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMixers_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMixers", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMultiplexers_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMultiplexers");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMultiplexers_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfMultiplexers", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSignalSelectors_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSignalSelectors");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSignalSelectors_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSignalSelectors", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSplitters_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSplitters");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSplitters_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfSplitters", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamInputPorts_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamInputPorts");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamInputPorts_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamInputPorts", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamOutputPorts_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamOutputPorts");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamOutputPorts_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfStreamOutputPorts", arg1);

  internal static ushort la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfTranscoders_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfTranscoders");

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfTranscoders_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioUnitNodeStaticModel_numberOfTranscoders", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioUnitNodeStaticModel_samplingRates_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AudioUnitNodeStaticModel>(self).SamplingRates);

  internal static void la_avdecc_entity_model_AudioUnitNodeStaticModel_samplingRates_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.AudioUnitNodeStaticModel>(self).SamplingRates = la.native.NativeHandles.Get<List<la.native.SamplingRate>>(arg1);

  internal static IntPtr la_avdecc_entity_model_AudioUnitTree_controlModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioUnitTree_controlModels");

  internal static void la_avdecc_entity_model_AudioUnitTree_controlModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioUnitTree_controlModels", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioUnitTree_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioUnitTree_dynamicModel");

  internal static void la_avdecc_entity_model_AudioUnitTree_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioUnitTree_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioUnitTree_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioUnitTree_staticModel");

  internal static void la_avdecc_entity_model_AudioUnitTree_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioUnitTree_staticModel", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioUnitTree_streamPortInputTrees_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioUnitTree_streamPortInputTrees");

  internal static void la_avdecc_entity_model_AudioUnitTree_streamPortInputTrees_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioUnitTree_streamPortInputTrees", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioUnitTree_streamPortOutputTrees_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioUnitTree_streamPortOutputTrees");

  internal static void la_avdecc_entity_model_AudioUnitTree_streamPortOutputTrees_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioUnitTree_streamPortOutputTrees", arg1);

  /// <summary>
  /// Native Equals compares the two objects and returns the result; this stub throws
  /// NotSupportedException, so two wrapped AvbInterfaceInfo objects cannot be compared through this
  /// entry.
  /// </summary>
  internal static bool la_avdecc_entity_model_AvbInterfaceInfo_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_model_AvbInterfaceInfo_Equals");

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceInfo_flags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceInfo_flags");

  internal static void la_avdecc_entity_model_AvbInterfaceInfo_flags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceInfo_flags", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceInfo_mappings_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceInfo_mappings");

  internal static void la_avdecc_entity_model_AvbInterfaceInfo_mappings_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceInfo_mappings", arg1);

  internal static uint la_avdecc_entity_model_AvbInterfaceInfo_propagationDelay_get(HandleRef self) => la.native.NativeHandles.Get<la.native.AvbInterfaceInfo>(self).PropagationDelay;

  internal static void la_avdecc_entity_model_AvbInterfaceInfo_propagationDelay_set(HandleRef self, uint arg1) => la.native.NativeHandles.Get<la.native.AvbInterfaceInfo>(self).PropagationDelay = arg1;

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_asPath_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeStore.Cached(la.native.NativeHandles.Get<la.native.AvbInterfaceNodeDynamicModel>(self), "AsPath", () => new la.native.Optional()));

  internal static void la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_asPath_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.Cached(la.native.NativeHandles.Get<la.native.AvbInterfaceNodeDynamicModel>(self), "AsPath", () => new la.native.Optional()).Value = la.native.Optional.ValueOf(arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_avbInterfaceInfo_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.AvbInterfaceNodeDynamicModel>(self);
    return la.native.Optional.View(o, "AvbInterfaceInfo", () => o.AvbInterfaceInfo, v => o.AvbInterfaceInfo = (la.native.AvbInterfaceInfo?)v);
  }

  internal static void la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_avbInterfaceInfo_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.AvbInterfaceNodeDynamicModel>(self).AvbInterfaceInfo = (la.native.AvbInterfaceInfo?)v;
  }

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_counters_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.AvbInterfaceNodeDynamicModel>(self);
    return la.native.Optional.View(o, "Counters", () => o.Counters, v => o.Counters = (Dictionary<la.avdecc.entity.AvbInterfaceCounterValidFlag, uint>?)v);
  }

  internal static void la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_counters_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.AvbInterfaceNodeDynamicModel>(self).Counters = (Dictionary<la.avdecc.entity.AvbInterfaceCounterValidFlag, uint>?)v;
  }

  internal static byte la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_gptpDomainNumber_get(HandleRef self) => la.native.NativeHandles.Get<la.native.AvbInterfaceNodeDynamicModel>(self).GptpDomainNumber;

  internal static void la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_gptpDomainNumber_set(HandleRef self, byte arg1) => la.native.NativeHandles.Get<la.native.AvbInterfaceNodeDynamicModel>(self).GptpDomainNumber = arg1;

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_gptpGrandmasterID_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AvbInterfaceNodeDynamicModel>(self).GptpGrandmasterID);

  internal static void la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_gptpGrandmasterID_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.AvbInterfaceNodeDynamicModel>(self).GptpGrandmasterID = la.native.NativeHandles.Get<la.native.UniqueIdentifier>(arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_objectName");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeDynamicModel_objectName", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceNodeModels_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeModels_dynamicModel");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeModels_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeModels_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceNodeModels_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeModels_staticModel");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeModels_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeModels_staticModel", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockAccuracy_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockAccuracy");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockAccuracy_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockAccuracy", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockClass_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockClass");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockClass_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockClass", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockIdentity_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AvbInterfaceNodeStaticModel>(self).ClockIdentity);

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockIdentity_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_clockIdentity", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceNodeStaticModel_domainNumber_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_domainNumber");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_domainNumber_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_domainNumber", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceNodeStaticModel_interfaceFlags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_interfaceFlags");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_interfaceFlags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_interfaceFlags", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceNodeStaticModel_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_localizedDescription");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_localizedDescription", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logAnnounceInterval_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logAnnounceInterval");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logAnnounceInterval_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logAnnounceInterval", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logPDelayInterval_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logPDelayInterval");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logPDelayInterval_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logPDelayInterval", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logSyncInterval_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logSyncInterval");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logSyncInterval_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_logSyncInterval", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceNodeStaticModel_macAddress_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.AvbInterfaceNodeStaticModel>(self).MacAddress);

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_macAddress_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_macAddress", arg1);

  internal static ushort la_avdecc_entity_model_AvbInterfaceNodeStaticModel_offsetScaledLogVariance_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_offsetScaledLogVariance");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_offsetScaledLogVariance_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_offsetScaledLogVariance", arg1);

  internal static ushort la_avdecc_entity_model_AvbInterfaceNodeStaticModel_portNumber_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_portNumber");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_portNumber_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_portNumber", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority1_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority1");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority1_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority1", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority2_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority2");

  internal static void la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority2_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceNodeStaticModel_priority2", arg1);

  internal static ushort la_avdecc_entity_model_ClockDomainNodeDynamicModel_clockSourceIndex_get(HandleRef self) => la.native.NativeHandles.Get<la.native.ClockDomainNodeDynamicModel>(self).ClockSourceIndex;

  internal static void la_avdecc_entity_model_ClockDomainNodeDynamicModel_clockSourceIndex_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.ClockDomainNodeDynamicModel>(self).ClockSourceIndex = arg1;

  internal static IntPtr la_avdecc_entity_model_ClockDomainNodeDynamicModel_counters_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockDomainNodeDynamicModel_counters");

  internal static void la_avdecc_entity_model_ClockDomainNodeDynamicModel_counters_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockDomainNodeDynamicModel_counters", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockDomainNodeDynamicModel_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockDomainNodeDynamicModel_objectName");

  internal static void la_avdecc_entity_model_ClockDomainNodeDynamicModel_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockDomainNodeDynamicModel_objectName", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockDomainNodeModels_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockDomainNodeModels_dynamicModel");

  internal static void la_avdecc_entity_model_ClockDomainNodeModels_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockDomainNodeModels_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockDomainNodeModels_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockDomainNodeModels_staticModel");

  internal static void la_avdecc_entity_model_ClockDomainNodeModels_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockDomainNodeModels_staticModel", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockDomainNodeStaticModel_clockSources_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ClockDomainNodeStaticModel>(self).ClockSources);

  internal static void la_avdecc_entity_model_ClockDomainNodeStaticModel_clockSources_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ClockDomainNodeStaticModel>(self).ClockSources = la.native.NativeHandles.Get<List<ushort>>(arg1);

  internal static IntPtr la_avdecc_entity_model_ClockDomainNodeStaticModel_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockDomainNodeStaticModel_localizedDescription");

  internal static void la_avdecc_entity_model_ClockDomainNodeStaticModel_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockDomainNodeStaticModel_localizedDescription", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceFlags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceFlags");

  internal static void la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceFlags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceFlags", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceIdentifier_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceIdentifier");

  internal static void la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceIdentifier_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockSourceNodeDynamicModel_clockSourceIdentifier", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockSourceNodeDynamicModel_objectName_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ClockSourceNodeDynamicModel>(self).ObjectName);

  internal static void la_avdecc_entity_model_ClockSourceNodeDynamicModel_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ClockSourceNodeDynamicModel>(self).ObjectName = la.native.NativeHandles.Get<la.native.AvdeccFixedString>(arg1);

  internal static IntPtr la_avdecc_entity_model_ClockSourceNodeModels_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockSourceNodeModels_dynamicModel");

  internal static void la_avdecc_entity_model_ClockSourceNodeModels_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockSourceNodeModels_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockSourceNodeModels_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockSourceNodeModels_staticModel");

  internal static void la_avdecc_entity_model_ClockSourceNodeModels_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockSourceNodeModels_staticModel", arg1);

  internal static ushort la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceLocationIndex_get(HandleRef self) => la.native.NativeHandles.Get<la.native.ClockSourceNodeStaticModel>(self).ClockSourceLocationIndex;

  internal static void la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceLocationIndex_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.ClockSourceNodeStaticModel>(self).ClockSourceLocationIndex = arg1;

  internal static int la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceLocationType_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceLocationType");

  internal static void la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceLocationType_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceLocationType", arg1);

  internal static int la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceType_get(HandleRef self) => (int)la.native.NativeHandles.Get<la.native.ClockSourceNodeStaticModel>(self).ClockSourceType;

  internal static void la_avdecc_entity_model_ClockSourceNodeStaticModel_clockSourceType_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.ClockSourceNodeStaticModel>(self).ClockSourceType = (la.avdecc.entity.model.ClockSourceType)arg1;

  internal static IntPtr la_avdecc_entity_model_ClockSourceNodeStaticModel_localizedDescription_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ClockSourceNodeStaticModel>(self).LocalizedDescription);

  internal static void la_avdecc_entity_model_ClockSourceNodeStaticModel_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ClockSourceNodeStaticModel>(self).LocalizedDescription = la.native.NativeHandles.Get<la.native.LocalizedStringReference>(arg1);

  internal static bool la_avdecc_entity_model_ConfigurationNodeDynamicModel_isActiveConfiguration_get(HandleRef self) => la.native.NativeStore.Get<bool>(self, "la_avdecc_entity_model_ConfigurationNodeDynamicModel_isActiveConfiguration");

  internal static void la_avdecc_entity_model_ConfigurationNodeDynamicModel_isActiveConfiguration_set(HandleRef self, bool arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_ConfigurationNodeDynamicModel_isActiveConfiguration", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationNodeDynamicModel_localizedStrings_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ConfigurationNodeDynamicModel>(self).LocalizedStrings);

  internal static void la_avdecc_entity_model_ConfigurationNodeDynamicModel_localizedStrings_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ConfigurationNodeDynamicModel>(self).LocalizedStrings = la.native.NativeHandles.Get<Dictionary<ushort, la.native.AvdeccFixedString>>(arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationNodeDynamicModel_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationNodeDynamicModel_objectName");

  internal static void la_avdecc_entity_model_ConfigurationNodeDynamicModel_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationNodeDynamicModel_objectName", arg1);

  internal static ushort la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleBaseIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleBaseIndex");

  internal static void la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleBaseIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleBaseIndex", arg1);

  internal static ushort la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleCountIndexes_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleCountIndexes");

  internal static void la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleCountIndexes_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_ConfigurationNodeDynamicModel_selectedLocaleCountIndexes", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationNodeStaticModel_descriptorCounts_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationNodeStaticModel_descriptorCounts");

  internal static void la_avdecc_entity_model_ConfigurationNodeStaticModel_descriptorCounts_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationNodeStaticModel_descriptorCounts", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationNodeStaticModel_localizedDescription_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ConfigurationNodeStaticModel>(self).LocalizedDescription);

  internal static void la_avdecc_entity_model_ConfigurationNodeStaticModel_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ConfigurationNodeStaticModel>(self).LocalizedDescription = la.native.NativeHandles.Get<la.native.LocalizedStringReference>(arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_audioUnitTrees_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_audioUnitTrees");

  internal static void la_avdecc_entity_model_ConfigurationTree_audioUnitTrees_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_audioUnitTrees", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_avbInterfaceModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_avbInterfaceModels");

  internal static void la_avdecc_entity_model_ConfigurationTree_avbInterfaceModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_avbInterfaceModels", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_clockDomainModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_clockDomainModels");

  internal static void la_avdecc_entity_model_ConfigurationTree_clockDomainModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_clockDomainModels", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_clockSourceModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_clockSourceModels");

  internal static void la_avdecc_entity_model_ConfigurationTree_clockSourceModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_clockSourceModels", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_controlModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_controlModels");

  internal static void la_avdecc_entity_model_ConfigurationTree_controlModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_controlModels", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_dynamicModel");

  internal static void la_avdecc_entity_model_ConfigurationTree_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_jackInputTrees_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_jackInputTrees");

  internal static void la_avdecc_entity_model_ConfigurationTree_jackInputTrees_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_jackInputTrees", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_jackOutputTrees_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_jackOutputTrees");

  internal static void la_avdecc_entity_model_ConfigurationTree_jackOutputTrees_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_jackOutputTrees", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_localeTrees_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_localeTrees");

  internal static void la_avdecc_entity_model_ConfigurationTree_localeTrees_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_localeTrees", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_memoryObjectModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_memoryObjectModels");

  internal static void la_avdecc_entity_model_ConfigurationTree_memoryObjectModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_memoryObjectModels", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_ptpInstanceTrees_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_ptpInstanceTrees");

  internal static void la_avdecc_entity_model_ConfigurationTree_ptpInstanceTrees_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_ptpInstanceTrees", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_staticModel");

  internal static void la_avdecc_entity_model_ConfigurationTree_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_staticModel", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_streamInputModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_streamInputModels");

  internal static void la_avdecc_entity_model_ConfigurationTree_streamInputModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_streamInputModels", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_streamOutputModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_streamOutputModels");

  internal static void la_avdecc_entity_model_ConfigurationTree_streamOutputModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_streamOutputModels", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationTree_timingModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationTree_timingModels");

  internal static void la_avdecc_entity_model_ConfigurationTree_timingModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationTree_timingModels", arg1);

  internal static ushort la_avdecc_entity_model_LocaleNodeStaticModel_baseStringDescriptorIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_LocaleNodeStaticModel_baseStringDescriptorIndex");

  internal static void la_avdecc_entity_model_LocaleNodeStaticModel_baseStringDescriptorIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_LocaleNodeStaticModel_baseStringDescriptorIndex", arg1);

  internal static IntPtr la_avdecc_entity_model_LocaleNodeStaticModel_localeID_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_LocaleNodeStaticModel_localeID");

  internal static void la_avdecc_entity_model_LocaleNodeStaticModel_localeID_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_LocaleNodeStaticModel_localeID", arg1);

  internal static ushort la_avdecc_entity_model_LocaleNodeStaticModel_numberOfStringDescriptors_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_LocaleNodeStaticModel_numberOfStringDescriptors");

  internal static void la_avdecc_entity_model_LocaleNodeStaticModel_numberOfStringDescriptors_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_LocaleNodeStaticModel_numberOfStringDescriptors", arg1);

  internal static IntPtr la_avdecc_entity_model_LocaleTree_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_LocaleTree_staticModel");

  internal static void la_avdecc_entity_model_LocaleTree_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_LocaleTree_staticModel", arg1);

  internal static IntPtr la_avdecc_entity_model_LocaleTree_stringsModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_LocaleTree_stringsModels");

  internal static void la_avdecc_entity_model_LocaleTree_stringsModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_LocaleTree_stringsModels", arg1);

  internal static ulong la_avdecc_entity_model_MemoryObjectNodeDynamicModel_length_get(HandleRef self) => la.native.NativeStore.Get<ulong>(self, "la_avdecc_entity_model_MemoryObjectNodeDynamicModel_length");

  internal static void la_avdecc_entity_model_MemoryObjectNodeDynamicModel_length_set(HandleRef self, ulong arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MemoryObjectNodeDynamicModel_length", arg1);

  internal static IntPtr la_avdecc_entity_model_MemoryObjectNodeDynamicModel_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_MemoryObjectNodeDynamicModel_objectName");

  internal static void la_avdecc_entity_model_MemoryObjectNodeDynamicModel_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_MemoryObjectNodeDynamicModel_objectName", arg1);

  internal static IntPtr la_avdecc_entity_model_MemoryObjectNodeModels_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_MemoryObjectNodeModels_dynamicModel");

  internal static void la_avdecc_entity_model_MemoryObjectNodeModels_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_MemoryObjectNodeModels_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_MemoryObjectNodeModels_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_MemoryObjectNodeModels_staticModel");

  internal static void la_avdecc_entity_model_MemoryObjectNodeModels_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_MemoryObjectNodeModels_staticModel", arg1);

  internal static IntPtr la_avdecc_entity_model_MemoryObjectNodeStaticModel_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_MemoryObjectNodeStaticModel_localizedDescription");

  internal static void la_avdecc_entity_model_MemoryObjectNodeStaticModel_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_MemoryObjectNodeStaticModel_localizedDescription", arg1);

  internal static ulong la_avdecc_entity_model_MemoryObjectNodeStaticModel_maximumLength_get(HandleRef self) => la.native.NativeHandles.Get<la.native.MemoryObjectNodeStaticModel>(self).MaximumLength;

  internal static void la_avdecc_entity_model_MemoryObjectNodeStaticModel_maximumLength_set(HandleRef self, ulong arg1) => la.native.NativeHandles.Get<la.native.MemoryObjectNodeStaticModel>(self).MaximumLength = arg1;

  internal static int la_avdecc_entity_model_MemoryObjectNodeStaticModel_memoryObjectType_get(HandleRef self) => (int)la.native.NativeHandles.Get<la.native.MemoryObjectNodeStaticModel>(self).MemoryObjectType;

  internal static void la_avdecc_entity_model_MemoryObjectNodeStaticModel_memoryObjectType_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.MemoryObjectNodeStaticModel>(self).MemoryObjectType = (la.avdecc.entity.model.MemoryObjectType)arg1;

  internal static ulong la_avdecc_entity_model_MemoryObjectNodeStaticModel_startAddress_get(HandleRef self) => la.native.NativeHandles.Get<la.native.MemoryObjectNodeStaticModel>(self).StartAddress;

  internal static void la_avdecc_entity_model_MemoryObjectNodeStaticModel_startAddress_set(HandleRef self, ulong arg1) => la.native.NativeHandles.Get<la.native.MemoryObjectNodeStaticModel>(self).StartAddress = arg1;

  internal static ushort la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorIndex");

  internal static void la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorIndex", arg1);

  internal static int la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorType_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorType");

  internal static void la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorType_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MemoryObjectNodeStaticModel_targetDescriptorType", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceNodeDynamicModel_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceNodeDynamicModel_objectName");

  internal static void la_avdecc_entity_model_PtpInstanceNodeDynamicModel_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceNodeDynamicModel_objectName", arg1);

  internal static ushort la_avdecc_entity_model_PtpInstanceNodeStaticModel_baseControl_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_baseControl");

  internal static void la_avdecc_entity_model_PtpInstanceNodeStaticModel_baseControl_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_baseControl", arg1);

  internal static ushort la_avdecc_entity_model_PtpInstanceNodeStaticModel_basePtpPort_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_basePtpPort");

  internal static void la_avdecc_entity_model_PtpInstanceNodeStaticModel_basePtpPort_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_basePtpPort", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceNodeStaticModel_clockIdentity_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_clockIdentity");

  internal static void la_avdecc_entity_model_PtpInstanceNodeStaticModel_clockIdentity_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_clockIdentity", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceNodeStaticModel_flags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_flags");

  internal static void la_avdecc_entity_model_PtpInstanceNodeStaticModel_flags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_flags", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceNodeStaticModel_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_localizedDescription");

  internal static void la_avdecc_entity_model_PtpInstanceNodeStaticModel_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_localizedDescription", arg1);

  internal static ushort la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfControls_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfControls");

  internal static void la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfControls_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfControls", arg1);

  internal static ushort la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfPtpPorts_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfPtpPorts");

  internal static void la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfPtpPorts_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_PtpInstanceNodeStaticModel_numberOfPtpPorts", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceTree_controlModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceTree_controlModels");

  internal static void la_avdecc_entity_model_PtpInstanceTree_controlModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceTree_controlModels", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceTree_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceTree_dynamicModel");

  internal static void la_avdecc_entity_model_PtpInstanceTree_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceTree_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceTree_ptpPortModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceTree_ptpPortModels");

  internal static void la_avdecc_entity_model_PtpInstanceTree_ptpPortModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceTree_ptpPortModels", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceTree_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceTree_staticModel");

  internal static void la_avdecc_entity_model_PtpInstanceTree_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceTree_staticModel", arg1);

  /// <summary>
  /// This stub throws NotSupportedException for StreamDynamicInfo equality, where the native
  /// library returns the comparison result.
  /// </summary>
  internal static bool la_avdecc_entity_model_StreamDynamicInfo_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_model_StreamDynamicInfo_Equals");

  internal static IntPtr la_avdecc_entity_model_StreamDynamicInfo__streamInfoFlags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamDynamicInfo__streamInfoFlags");

  internal static void la_avdecc_entity_model_StreamDynamicInfo__streamInfoFlags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamDynamicInfo__streamInfoFlags", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamDynamicInfo_acmpStatus_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self);
    return la.native.Optional.View(o, "AcmpStatus", () => o.AcmpStatus, v => o.AcmpStatus = (la.native.AcmpStatus?)v);
  }

  internal static void la_avdecc_entity_model_StreamDynamicInfo_acmpStatus_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self).AcmpStatus = (la.native.AcmpStatus?)v;
  }

  internal static bool la_avdecc_entity_model_StreamDynamicInfo_arePdusEncrypted_get(HandleRef self) => la.native.NativeStore.Get<bool>(self, "la_avdecc_entity_model_StreamDynamicInfo_arePdusEncrypted");

  internal static void la_avdecc_entity_model_StreamDynamicInfo_arePdusEncrypted_set(HandleRef self, bool arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamDynamicInfo_arePdusEncrypted", arg1);

  internal static bool la_avdecc_entity_model_StreamDynamicInfo_doesSupportEncrypted_get(HandleRef self) => la.native.NativeStore.Get<bool>(self, "la_avdecc_entity_model_StreamDynamicInfo_doesSupportEncrypted");

  internal static void la_avdecc_entity_model_StreamDynamicInfo_doesSupportEncrypted_set(HandleRef self, bool arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamDynamicInfo_doesSupportEncrypted", arg1);

  internal static bool la_avdecc_entity_model_StreamDynamicInfo_hasSavedState_get(HandleRef self) => la.native.NativeStore.Get<bool>(self, "la_avdecc_entity_model_StreamDynamicInfo_hasSavedState");

  internal static void la_avdecc_entity_model_StreamDynamicInfo_hasSavedState_set(HandleRef self, bool arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamDynamicInfo_hasSavedState", arg1);

  internal static bool la_avdecc_entity_model_StreamDynamicInfo_hasTalkerFailed_get(HandleRef self) => la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self).HasTalkerFailed;

  internal static void la_avdecc_entity_model_StreamDynamicInfo_hasTalkerFailed_set(HandleRef self, bool arg1) => la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self).HasTalkerFailed = arg1;

  internal static bool la_avdecc_entity_model_StreamDynamicInfo_isClassB_get(HandleRef self) => la.native.NativeStore.Get<bool>(self, "la_avdecc_entity_model_StreamDynamicInfo_isClassB");

  internal static void la_avdecc_entity_model_StreamDynamicInfo_isClassB_set(HandleRef self, bool arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamDynamicInfo_isClassB", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamDynamicInfo_msrpAccumulatedLatency_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self);
    return la.native.Optional.View(o, "MsrpAccumulatedLatency", () => o.MsrpAccumulatedLatency, v => o.MsrpAccumulatedLatency = (uint?)v);
  }

  internal static void la_avdecc_entity_model_StreamDynamicInfo_msrpAccumulatedLatency_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self).MsrpAccumulatedLatency = (uint?)v;
  }

  internal static IntPtr la_avdecc_entity_model_StreamDynamicInfo_msrpFailureBridgeID_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamDynamicInfo_msrpFailureBridgeID");

  internal static void la_avdecc_entity_model_StreamDynamicInfo_msrpFailureBridgeID_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamDynamicInfo_msrpFailureBridgeID", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamDynamicInfo_msrpFailureCode_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self);
    return la.native.Optional.View(o, "MsrpFailureCode", () => o.MsrpFailureCode, v => o.MsrpFailureCode = v == null ? null : (la.avdecc.entity.model.MsrpFailureCode?)(la.avdecc.entity.model.MsrpFailureCode)System.Convert.ToInt32(v));
  }

  internal static void la_avdecc_entity_model_StreamDynamicInfo_msrpFailureCode_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self).MsrpFailureCode = v == null ? null : (la.avdecc.entity.model.MsrpFailureCode?)(la.avdecc.entity.model.MsrpFailureCode)System.Convert.ToInt32(v);
  }

  internal static IntPtr la_avdecc_entity_model_StreamDynamicInfo_probingStatus_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self);
    return la.native.Optional.View(o, "ProbingStatus", () => o.ProbingStatus, v => o.ProbingStatus = v == null ? null : (la.avdecc.entity.model.ProbingStatus?)(la.avdecc.entity.model.ProbingStatus)System.Convert.ToInt32(v));
  }

  internal static void la_avdecc_entity_model_StreamDynamicInfo_probingStatus_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self).ProbingStatus = v == null ? null : (la.avdecc.entity.model.ProbingStatus?)(la.avdecc.entity.model.ProbingStatus)System.Convert.ToInt32(v);
  }

  internal static IntPtr la_avdecc_entity_model_StreamDynamicInfo_streamDestMac_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamDynamicInfo_streamDestMac");

  internal static void la_avdecc_entity_model_StreamDynamicInfo_streamDestMac_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamDynamicInfo_streamDestMac", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamDynamicInfo_streamID_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self);
    return la.native.Optional.View(o, "StreamID", () => o.StreamID, v => o.StreamID = (la.native.UniqueIdentifier?)v);
  }

  internal static void la_avdecc_entity_model_StreamDynamicInfo_streamID_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.StreamDynamicInfo>(self).StreamID = (la.native.UniqueIdentifier?)v;
  }

  internal static IntPtr la_avdecc_entity_model_StreamDynamicInfo_streamInfoFlagsEx_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamDynamicInfo_streamInfoFlagsEx");

  internal static void la_avdecc_entity_model_StreamDynamicInfo_streamInfoFlagsEx_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamDynamicInfo_streamInfoFlagsEx", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamDynamicInfo_streamVlanID_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamDynamicInfo_streamVlanID");

  internal static void la_avdecc_entity_model_StreamDynamicInfo_streamVlanID_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamDynamicInfo_streamVlanID", arg1);

  /// <summary>
  /// Comparing StreamInputConnectionInfo values throws NotSupportedException here instead of
  /// returning the native result.
  /// </summary>
  internal static bool la_avdecc_entity_model_StreamInputConnectionInfo_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_entity_model_StreamInputConnectionInfo_Equals");

  internal static int la_avdecc_entity_model_StreamInputConnectionInfo_state_get(HandleRef self) => (int)la.native.NativeHandles.Get<la.native.StreamInputConnectionInfo>(self).State;

  internal static void la_avdecc_entity_model_StreamInputConnectionInfo_state_set(HandleRef self, int arg1) => la.native.NativeHandles.Get<la.native.StreamInputConnectionInfo>(self).State = (la.avdecc.entity.model.StreamInputConnectionInfo.State)arg1;

  internal static IntPtr la_avdecc_entity_model_StreamInputConnectionInfo_talkerStream_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamInputConnectionInfo>(self).TalkerStream);

  internal static void la_avdecc_entity_model_StreamInputConnectionInfo_talkerStream_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamInputConnectionInfo>(self).TalkerStream = la.native.NativeHandles.Get<la.native.StreamIdentification>(arg1);

  internal static IntPtr la_avdecc_entity_model_StreamInputNodeDynamicModel_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_entity_model_StreamInputNodeDynamicModel_connectionInfo_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamInputNodeDynamicModel>(self).ConnectionInfo);

  internal static void la_avdecc_entity_model_StreamInputNodeDynamicModel_connectionInfo_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamInputNodeDynamicModel>(self).ConnectionInfo = la.native.NativeHandles.Get<la.native.StreamInputConnectionInfo>(arg1);

  internal static IntPtr la_avdecc_entity_model_StreamInputNodeDynamicModel_counters_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.StreamInputNodeDynamicModel>(self);
    return la.native.Optional.View(o, "Counters", () => o.Counters, v => o.Counters = (Dictionary<la.avdecc.entity.StreamInputCounterValidFlag, uint>?)v);
  }

  internal static void la_avdecc_entity_model_StreamInputNodeDynamicModel_counters_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.StreamInputNodeDynamicModel>(self).Counters = (Dictionary<la.avdecc.entity.StreamInputCounterValidFlag, uint>?)v;
  }

  internal static IntPtr la_avdecc_entity_model_StreamInputNodeModels_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamInputNodeModels_dynamicModel");

  internal static void la_avdecc_entity_model_StreamInputNodeModels_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamInputNodeModels_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamInputNodeModels_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamInputNodeModels_staticModel");

  internal static void la_avdecc_entity_model_StreamInputNodeModels_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamInputNodeModels_staticModel", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamNodeDynamicModel_isStreamRunning_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamNodeDynamicModel_isStreamRunning");

  internal static void la_avdecc_entity_model_StreamNodeDynamicModel_isStreamRunning_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamNodeDynamicModel_isStreamRunning", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamNodeDynamicModel_objectName_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamNodeDynamicModel>(self).ObjectName);

  internal static void la_avdecc_entity_model_StreamNodeDynamicModel_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamNodeDynamicModel>(self).ObjectName = la.native.NativeHandles.Get<la.native.AvdeccFixedString>(arg1);

  internal static IntPtr la_avdecc_entity_model_StreamNodeDynamicModel_streamDynamicInfo_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.StreamNodeDynamicModel>(self);
    return la.native.Optional.View(o, "StreamDynamicInfo", () => o.StreamDynamicInfo, v => o.StreamDynamicInfo = (la.native.StreamDynamicInfo?)v);
  }

  internal static void la_avdecc_entity_model_StreamNodeDynamicModel_streamDynamicInfo_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.StreamNodeDynamicModel>(self).StreamDynamicInfo = (la.native.StreamDynamicInfo?)v;
  }

  internal static IntPtr la_avdecc_entity_model_StreamNodeDynamicModel_streamFormat_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamNodeDynamicModel>(self).StreamFormat);

  internal static void la_avdecc_entity_model_StreamNodeDynamicModel_streamFormat_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamNodeDynamicModel>(self).StreamFormat = la.native.NativeHandles.Get<la.native.StreamFormat>(arg1);

  internal static ushort la_avdecc_entity_model_StreamNodeStaticModel_avbInterfaceIndex_get(HandleRef self) => la.native.NativeHandles.Get<la.native.StreamNodeStaticModel>(self).AvbInterfaceIndex;

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_avbInterfaceIndex_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.StreamNodeStaticModel>(self).AvbInterfaceIndex = arg1;

  internal static IntPtr la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerEntityID_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerEntityID");

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerEntityID_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerEntityID", arg1);

  internal static ushort la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerUnique_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerUnique");

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerUnique_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamNodeStaticModel_backedupTalkerUnique", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_0_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_0");

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_0_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_0", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_1_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_1");

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_1_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_1", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_2_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_2");

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_2_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerEntityID_2", arg1);

  internal static ushort la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_0_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_0");

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_0_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_0", arg1);

  internal static ushort la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_1_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_1");

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_1_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_1", arg1);

  internal static ushort la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_2_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_2");

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_2_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamNodeStaticModel_backupTalkerUniqueID_2", arg1);

  internal static uint la_avdecc_entity_model_StreamNodeStaticModel_bufferLength_get(HandleRef self) => la.native.NativeStore.Get<uint>(self, "la_avdecc_entity_model_StreamNodeStaticModel_bufferLength");

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_bufferLength_set(HandleRef self, uint arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamNodeStaticModel_bufferLength", arg1);

  internal static ushort la_avdecc_entity_model_StreamNodeStaticModel_clockDomainIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamNodeStaticModel_clockDomainIndex");

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_clockDomainIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamNodeStaticModel_clockDomainIndex", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamNodeStaticModel_formats_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamNodeStaticModel>(self).Formats);

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_formats_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamNodeStaticModel>(self).Formats = la.native.NativeHandles.Get<List<la.native.StreamFormat>>(arg1);

  internal static IntPtr la_avdecc_entity_model_StreamNodeStaticModel_localizedDescription_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamNodeStaticModel>(self).LocalizedDescription);

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamNodeStaticModel>(self).LocalizedDescription = la.native.NativeHandles.Get<la.native.LocalizedStringReference>(arg1);

  internal static IntPtr la_avdecc_entity_model_StreamNodeStaticModel_redundantStreams_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamNodeStaticModel>(self).RedundantStreams);

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_redundantStreams_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamNodeStaticModel>(self).RedundantStreams = la.native.NativeHandles.Get<List<ushort>>(arg1);

  internal static IntPtr la_avdecc_entity_model_StreamNodeStaticModel_streamFlags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamNodeStaticModel_streamFlags");

  internal static void la_avdecc_entity_model_StreamNodeStaticModel_streamFlags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamNodeStaticModel_streamFlags", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamOutputNodeDynamicModel_SWIGUpcast(IntPtr arg0) => arg0;

  internal static IntPtr la_avdecc_entity_model_StreamOutputNodeDynamicModel_connections_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamOutputNodeDynamicModel>(self).Connections);

  internal static void la_avdecc_entity_model_StreamOutputNodeDynamicModel_connections_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamOutputNodeDynamicModel>(self).Connections = la.native.NativeHandles.Get<List<la.native.StreamIdentification>>(arg1);

  internal static IntPtr la_avdecc_entity_model_StreamOutputNodeDynamicModel_counters_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.StreamOutputNodeDynamicModel>(self);
    return la.native.Optional.View(o, "Counters", () => o.Counters, v => o.Counters = (Dictionary<la.avdecc.entity.StreamOutputCounterValidFlag, uint>?)v);
  }

  internal static void la_avdecc_entity_model_StreamOutputNodeDynamicModel_counters_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.StreamOutputNodeDynamicModel>(self).Counters = (Dictionary<la.avdecc.entity.StreamOutputCounterValidFlag, uint>?)v;
  }

  internal static IntPtr la_avdecc_entity_model_StreamOutputNodeModels_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamOutputNodeModels_dynamicModel");

  internal static void la_avdecc_entity_model_StreamOutputNodeModels_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamOutputNodeModels_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamOutputNodeModels_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamOutputNodeModels_staticModel");

  internal static void la_avdecc_entity_model_StreamOutputNodeModels_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamOutputNodeModels_staticModel", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamPortNodeDynamicModel_dynamicAudioMap_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamPortNodeDynamicModel>(self).DynamicAudioMap);

  internal static void la_avdecc_entity_model_StreamPortNodeDynamicModel_dynamicAudioMap_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamPortNodeDynamicModel>(self).DynamicAudioMap = la.native.NativeHandles.Get<List<la.native.AudioMapping>>(arg1);

  internal static ushort la_avdecc_entity_model_StreamPortNodeStaticModel_baseCluster_get(HandleRef self) => la.native.NativeHandles.Get<la.native.StreamPortNodeStaticModel>(self).BaseCluster;

  internal static void la_avdecc_entity_model_StreamPortNodeStaticModel_baseCluster_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.StreamPortNodeStaticModel>(self).BaseCluster = arg1;

  internal static ushort la_avdecc_entity_model_StreamPortNodeStaticModel_baseControl_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortNodeStaticModel_baseControl");

  internal static void la_avdecc_entity_model_StreamPortNodeStaticModel_baseControl_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortNodeStaticModel_baseControl", arg1);

  internal static ushort la_avdecc_entity_model_StreamPortNodeStaticModel_baseMap_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortNodeStaticModel_baseMap");

  internal static void la_avdecc_entity_model_StreamPortNodeStaticModel_baseMap_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortNodeStaticModel_baseMap", arg1);

  internal static ushort la_avdecc_entity_model_StreamPortNodeStaticModel_clockDomainIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortNodeStaticModel_clockDomainIndex");

  internal static void la_avdecc_entity_model_StreamPortNodeStaticModel_clockDomainIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortNodeStaticModel_clockDomainIndex", arg1);

  internal static bool la_avdecc_entity_model_StreamPortNodeStaticModel_hasDynamicAudioMap_get(HandleRef self) => la.native.NativeHandles.Get<la.native.StreamPortNodeStaticModel>(self).HasDynamicAudioMap;

  internal static void la_avdecc_entity_model_StreamPortNodeStaticModel_hasDynamicAudioMap_set(HandleRef self, bool arg1) => la.native.NativeHandles.Get<la.native.StreamPortNodeStaticModel>(self).HasDynamicAudioMap = arg1;

  internal static ushort la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfClusters_get(HandleRef self) => la.native.NativeHandles.Get<la.native.StreamPortNodeStaticModel>(self).NumberOfClusters;

  internal static void la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfClusters_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.StreamPortNodeStaticModel>(self).NumberOfClusters = arg1;

  internal static ushort la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfControls_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfControls");

  internal static void la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfControls_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfControls", arg1);

  internal static ushort la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfMaps_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfMaps");

  internal static void la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfMaps_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortNodeStaticModel_numberOfMaps", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamPortNodeStaticModel_portFlags_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamPortNodeStaticModel>(self).PortFlags);

  internal static void la_avdecc_entity_model_StreamPortNodeStaticModel_portFlags_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamPortNodeStaticModel>(self).PortFlags = la.native.NativeHandles.Get<la.native.Bitfield>(arg1);

  internal static IntPtr la_avdecc_entity_model_StreamPortTree_audioClusterModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamPortTree_audioClusterModels");

  internal static void la_avdecc_entity_model_StreamPortTree_audioClusterModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamPortTree_audioClusterModels", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamPortTree_audioMapModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamPortTree_audioMapModels");

  internal static void la_avdecc_entity_model_StreamPortTree_audioMapModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamPortTree_audioMapModels", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamPortTree_controlModels_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamPortTree_controlModels");

  internal static void la_avdecc_entity_model_StreamPortTree_controlModels_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamPortTree_controlModels", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamPortTree_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamPortTree_dynamicModel");

  internal static void la_avdecc_entity_model_StreamPortTree_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamPortTree_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamPortTree_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamPortTree_staticModel");

  internal static void la_avdecc_entity_model_StreamPortTree_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamPortTree_staticModel", arg1);

  internal static IntPtr la_avdecc_entity_model_StringsNodeModels_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StringsNodeModels_staticModel");

  internal static void la_avdecc_entity_model_StringsNodeModels_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StringsNodeModels_staticModel", arg1);

  internal static IntPtr la_avdecc_entity_model_StringsNodeStaticModel_strings_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StringsNodeStaticModel_strings");

  internal static void la_avdecc_entity_model_StringsNodeStaticModel_strings_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StringsNodeStaticModel_strings", arg1);

  internal static IntPtr la_avdecc_entity_model_TimingNodeDynamicModel_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_TimingNodeDynamicModel_objectName");

  internal static void la_avdecc_entity_model_TimingNodeDynamicModel_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_TimingNodeDynamicModel_objectName", arg1);

  internal static IntPtr la_avdecc_entity_model_TimingNodeModels_dynamicModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_TimingNodeModels_dynamicModel");

  internal static void la_avdecc_entity_model_TimingNodeModels_dynamicModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_TimingNodeModels_dynamicModel", arg1);

  internal static IntPtr la_avdecc_entity_model_TimingNodeModels_staticModel_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_TimingNodeModels_staticModel");

  internal static void la_avdecc_entity_model_TimingNodeModels_staticModel_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_TimingNodeModels_staticModel", arg1);

  internal static int la_avdecc_entity_model_TimingNodeStaticModel_algorithm_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_TimingNodeStaticModel_algorithm");

  internal static void la_avdecc_entity_model_TimingNodeStaticModel_algorithm_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_TimingNodeStaticModel_algorithm", arg1);

  internal static IntPtr la_avdecc_entity_model_TimingNodeStaticModel_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_TimingNodeStaticModel_localizedDescription");

  internal static void la_avdecc_entity_model_TimingNodeStaticModel_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_TimingNodeStaticModel_localizedDescription", arg1);

  internal static IntPtr la_avdecc_entity_model_TimingNodeStaticModel_ptpInstances_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_TimingNodeStaticModel_ptpInstances");

  internal static void la_avdecc_entity_model_TimingNodeStaticModel_ptpInstances_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_TimingNodeStaticModel_ptpInstances", arg1);

  /// <summary>
  /// The native LogItem returns its layer. This stub throws NotSupportedException, and likewise for
  /// the message below.
  /// </summary>
  internal static int la_avdecc_logger_LogItem_getLayer(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_LogItem_getLayer");

  internal static string la_avdecc_logger_LogItem_getMessage(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_LogItem_getMessage");

  /// <summary>
  /// The logger observer's director_connect throws NotSupportedException here, so no managed
  /// observer callback is registered with the native director.
  /// </summary>
  internal static void la_avdecc_logger_Logger_Observer_director_connect(HandleRef self, global::la.avdecc.logger.Logger.Observer.SwigDelegateObserver_0 arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_Logger_Observer_director_connect");

  /// <summary>
  /// The native observer method runs with this log item; this stub throws NotSupportedException.
  /// </summary>
  internal static void la_avdecc_logger_Logger_Observer_onLogItem(HandleRef self, int arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_Logger_Observer_onLogItem");

  /// <summary>
  /// The native library returns the logger object, but this stub throws NotSupportedException, so
  /// every logger entry below is unreachable through an instance it would have returned.
  /// </summary>
  internal static IntPtr la_avdecc_logger_Logger_getInstance() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_Logger_getInstance");

  /// <summary>
  /// Getting and setting the log level throw NotSupportedException in this stub, while the native
  /// logger returns or applies the level.
  /// </summary>
  internal static int la_avdecc_logger_Logger_getLevel(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_Logger_getLevel");

  /// <summary>
  /// Both string conversions for layer and level throw NotSupportedException here instead of
  /// returning the native text.
  /// </summary>
  internal static string la_avdecc_logger_Logger_layerToString(HandleRef self, int arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_Logger_layerToString");

  internal static string la_avdecc_logger_Logger_levelToString(HandleRef self, int arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_Logger_levelToString");

  /// <summary>
  /// Logging an item throws NotSupportedException in this stub, while the native logger records it.
  /// </summary>
  internal static void la_avdecc_logger_Logger_logItem(HandleRef self, int arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_Logger_logItem");

  /// <summary>
  /// Observer registration and unregistration both throw NotSupportedException here, unlike the
  /// native logger.
  /// </summary>
  internal static void la_avdecc_logger_Logger_registerObserver(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_Logger_registerObserver");

  internal static void la_avdecc_logger_Logger_setLevel(HandleRef self, int arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_Logger_setLevel");

  internal static void la_avdecc_logger_Logger_unregisterObserver(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.la_avdecc_logger_Logger_unregisterObserver");

  /// <summary>
  /// The native library allocates the handler and returns its pointer. This stub throws
  /// NotSupportedException, as do both handler-native overloads below.
  /// </summary>
  internal static IntPtr new_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCounters");

  internal static IntPtr new_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative__SWIG_0(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative__SWIG_0");

  internal static IntPtr new_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamOutputCounterValidFlags_DescriptorCountersNative__SWIG_1");

  /// <summary>
  /// Creating the audio-mappings handler throws NotSupportedException in this stub, as do its two
  /// native overloads below, instead of returning a native pointer.
  /// </summary>
  internal static IntPtr new_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappings");

  internal static IntPtr new_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative__SWIG_0(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative__SWIG_0");

  internal static IntPtr new_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative__SWIG_1");

  internal static IntPtr new_OptAvbInterfaceCounters__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptAvbInterfaceCounters__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptAvbInterfaceCounters__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptAvbInterfaceInfo__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptAvbInterfaceInfo__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptAvbInterfaceInfo__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptBool__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptBool__SWIG_1(bool arg0) => la.native.NativeHandles.Own(new la.native.Optional(arg0));

  internal static IntPtr new_OptBool__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptClockDomainCounters__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptClockDomainCounters__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptClockDomainCounters__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptEntityCounters__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptEntityCounters__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptEntityCounters__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptMacAddress__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptMacAddress__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptMacAddress__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptMsrpFailureCode__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptMsrpFailureCode__SWIG_1(byte arg0) => la.native.NativeHandles.Own(new la.native.Optional(arg0));

  internal static IntPtr new_OptMsrpFailureCode__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptStdString__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptStdString__SWIG_1(string arg0) => la.native.NativeHandles.Own(new la.native.Optional(arg0));

  internal static IntPtr new_OptStdString__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptStreamDynamicInfo__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptStreamDynamicInfo__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptStreamDynamicInfo__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptStreamInputCounters__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptStreamInputCounters__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptStreamInputCounters__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptStreamOutputCounters__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptStreamOutputCounters__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptStreamOutputCounters__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptUInt16__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptUInt16__SWIG_1(ushort arg0) => la.native.NativeHandles.Own(new la.native.Optional(arg0));

  internal static IntPtr new_OptUInt16__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptUInt32__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptUInt32__SWIG_1(uint arg0) => la.native.NativeHandles.Own(new la.native.Optional(arg0));

  internal static IntPtr new_OptUInt32__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptUInt64__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptUInt64__SWIG_1(ulong arg0) => la.native.NativeHandles.Own(new la.native.Optional(arg0));

  internal static IntPtr new_OptUInt64__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  /// <summary>
  /// The native library allocates a controller Delegate and returns its pointer. Both overloads
  /// throw NotSupportedException here, so no Delegate object can be created.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_controller_Delegate__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_controller_Delegate__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_controller_Delegate__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_controller_Delegate__SWIG_1");

  /// <summary>
  /// The native library constructs these model objects. This stub throws NotSupportedException for
  /// both overloads of this type and of the two AudioCluster types below.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_AudioClusterNodeDynamicModel__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeDynamicModel__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_AudioClusterNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeDynamicModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_AudioClusterNodeModels__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeModels__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_AudioClusterNodeModels__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeModels__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_AudioClusterNodeStaticModel__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeStaticModel__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_AudioClusterNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioClusterNodeStaticModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_AudioMapNodeModels__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioMapNodeModels__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_AudioMapNodeModels__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioMapNodeModels__SWIG_1");

  /// <summary>
  /// Only this parameterless overload creates a model object in this stub; the overload below,
  /// which takes an existing object, throws NotSupportedException, unlike the native library.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_AudioMapNodeStaticModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.AudioMapNodeStaticModel());

  internal static IntPtr new_la_avdecc_entity_model_AudioMapNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioMapNodeStaticModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_AudioUnitNodeStaticModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.AudioUnitNodeStaticModel());

  internal static IntPtr new_la_avdecc_entity_model_AudioUnitNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioUnitNodeStaticModel__SWIG_1");

  /// <summary>
  /// Creating an AudioUnitTree throws NotSupportedException here with either overload, while the
  /// native library constructs one.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_AudioUnitTree__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioUnitTree__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_AudioUnitTree__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AudioUnitTree__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_AvbInterfaceInfo__SWIG_0() => la.native.NativeHandles.Own(new la.native.AvbInterfaceInfo());

  /// <summary>
  /// The overload taking an existing AvbInterfaceInfo throws NotSupportedException in this stub,
  /// while the parameterless one above creates an object as the native library does.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_AvbInterfaceInfo__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceInfo__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_AvbInterfaceNodeDynamicModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.AvbInterfaceNodeDynamicModel());

  internal static IntPtr new_la_avdecc_entity_model_AvbInterfaceNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceNodeDynamicModel__SWIG_1");

  /// <summary>
  /// Both AvbInterfaceNodeModels overloads and both AvbInterfaceNodeStaticModel overloads throw
  /// NotSupportedException here instead of constructing a native object.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_AvbInterfaceNodeModels__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceNodeModels__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_AvbInterfaceNodeModels__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceNodeModels__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_AvbInterfaceNodeStaticModel__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceNodeStaticModel__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_AvbInterfaceNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_AvbInterfaceNodeStaticModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_ClockDomainNodeDynamicModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.ClockDomainNodeDynamicModel());

  /// <summary>
  /// Only the parameterless overload above creates a ClockDomainNodeDynamicModel in this stub. This
  /// overload throws NotSupportedException.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_ClockDomainNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ClockDomainNodeDynamicModel__SWIG_1");

  /// <summary>
  /// ClockDomainNodeModels cannot be created through either overload here; both throw
  /// NotSupportedException, unlike the native constructors.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_ClockDomainNodeModels__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ClockDomainNodeModels__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_ClockDomainNodeModels__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ClockDomainNodeModels__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_ClockDomainNodeStaticModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.ClockDomainNodeStaticModel());

  internal static IntPtr new_la_avdecc_entity_model_ClockDomainNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ClockDomainNodeStaticModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_ClockSourceNodeDynamicModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.ClockSourceNodeDynamicModel());

  internal static IntPtr new_la_avdecc_entity_model_ClockSourceNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ClockSourceNodeDynamicModel__SWIG_1");

  /// <summary>
  /// Both ClockSourceNodeModels overloads throw NotSupportedException in this stub, while the
  /// native library constructs the object.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_ClockSourceNodeModels__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ClockSourceNodeModels__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_ClockSourceNodeModels__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ClockSourceNodeModels__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_ClockSourceNodeStaticModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.ClockSourceNodeStaticModel());

  internal static IntPtr new_la_avdecc_entity_model_ClockSourceNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ClockSourceNodeStaticModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_ConfigurationNodeDynamicModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.ConfigurationNodeDynamicModel());

  internal static IntPtr new_la_avdecc_entity_model_ConfigurationNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ConfigurationNodeDynamicModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_ConfigurationNodeStaticModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.ConfigurationNodeStaticModel());

  internal static IntPtr new_la_avdecc_entity_model_ConfigurationNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ConfigurationNodeStaticModel__SWIG_1");

  /// <summary>
  /// Neither ConfigurationTree overload constructs an object in this stub; both throw
  /// NotSupportedException, as do the Locale overloads below.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_ConfigurationTree__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ConfigurationTree__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_ConfigurationTree__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_ConfigurationTree__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_LocaleNodeStaticModel__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_LocaleNodeStaticModel__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_LocaleNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_LocaleNodeStaticModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_LocaleTree__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_LocaleTree__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_LocaleTree__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_LocaleTree__SWIG_1");

  /// <summary>
  /// The memory object's dynamic model and its models container throw NotSupportedException with
  /// either overload here, while the native library constructs them.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_MemoryObjectNodeDynamicModel__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_MemoryObjectNodeDynamicModel__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_MemoryObjectNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_MemoryObjectNodeDynamicModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_MemoryObjectNodeModels__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_MemoryObjectNodeModels__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_MemoryObjectNodeModels__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_MemoryObjectNodeModels__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_MemoryObjectNodeStaticModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.MemoryObjectNodeStaticModel());

  /// <summary>
  /// Only the parameterless overload above creates a MemoryObjectNodeStaticModel in this stub. This
  /// one throws NotSupportedException.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_MemoryObjectNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_MemoryObjectNodeStaticModel__SWIG_1");

  /// <summary>
  /// Every PtpInstance constructor overload, for the dynamic model, static model and tree, throws
  /// NotSupportedException in this stub instead of returning a native pointer.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_PtpInstanceNodeDynamicModel__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceNodeDynamicModel__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_PtpInstanceNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceNodeDynamicModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_PtpInstanceNodeStaticModel__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceNodeStaticModel__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_PtpInstanceNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceNodeStaticModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_PtpInstanceTree__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceTree__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_PtpInstanceTree__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_PtpInstanceTree__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_StreamDynamicInfo__SWIG_0() => la.native.NativeHandles.Own(new la.native.StreamDynamicInfo());

  /// <summary>
  /// The overload taking an existing StreamDynamicInfo throws NotSupportedException here, unlike
  /// the native constructor. The same holds for each stream type's second overload below.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_StreamDynamicInfo__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamDynamicInfo__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_StreamInputConnectionInfo__SWIG_0() => la.native.NativeHandles.Own(new la.native.StreamInputConnectionInfo());

  internal static IntPtr new_la_avdecc_entity_model_StreamInputConnectionInfo__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamInputConnectionInfo__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_StreamInputNodeDynamicModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.StreamInputNodeDynamicModel());

  internal static IntPtr new_la_avdecc_entity_model_StreamInputNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamInputNodeDynamicModel__SWIG_1");

  /// <summary>
  /// Both StreamInputNodeModels overloads throw NotSupportedException in this stub, and so do the
  /// StreamOutputNodeModels overloads further down.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_StreamInputNodeModels__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamInputNodeModels__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_StreamInputNodeModels__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamInputNodeModels__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_StreamNodeDynamicModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.StreamNodeDynamicModel());

  internal static IntPtr new_la_avdecc_entity_model_StreamNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamNodeDynamicModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_StreamNodeStaticModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.StreamNodeStaticModel());

  internal static IntPtr new_la_avdecc_entity_model_StreamNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamNodeStaticModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_StreamOutputNodeDynamicModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.StreamOutputNodeDynamicModel());

  internal static IntPtr new_la_avdecc_entity_model_StreamOutputNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamOutputNodeDynamicModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_StreamOutputNodeModels__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamOutputNodeModels__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_StreamOutputNodeModels__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamOutputNodeModels__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_StreamPortNodeDynamicModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.StreamPortNodeDynamicModel());

  internal static IntPtr new_la_avdecc_entity_model_StreamPortNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamPortNodeDynamicModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_StreamPortNodeStaticModel__SWIG_0() => la.native.NativeHandles.Own(new la.native.StreamPortNodeStaticModel());

  internal static IntPtr new_la_avdecc_entity_model_StreamPortNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamPortNodeStaticModel__SWIG_1");

  /// <summary>
  /// Creating a StreamPortTree throws NotSupportedException with either overload here, while the
  /// native library constructs one.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_StreamPortTree__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamPortTree__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_StreamPortTree__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StreamPortTree__SWIG_1");

  /// <summary>
  /// The Strings model containers and static models throw NotSupportedException for every overload
  /// in this stub.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_StringsNodeModels__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StringsNodeModels__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_StringsNodeModels__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StringsNodeModels__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_StringsNodeStaticModel__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StringsNodeStaticModel__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_StringsNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_StringsNodeStaticModel__SWIG_1");

  /// <summary>
  /// All Timing constructor overloads, for the dynamic model, models container and static model,
  /// throw NotSupportedException here instead of constructing the native object.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_TimingNodeDynamicModel__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeDynamicModel__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_TimingNodeDynamicModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeDynamicModel__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_TimingNodeModels__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeModels__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_TimingNodeModels__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeModels__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_TimingNodeStaticModel__SWIG_0() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeStaticModel__SWIG_0");

  internal static IntPtr new_la_avdecc_entity_model_TimingNodeStaticModel__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_entity_model_TimingNodeStaticModel__SWIG_1");

  /// <summary>
  /// The native library allocates a logger observer and returns its pointer. This stub throws
  /// NotSupportedException, so no managed observer object can be created.
  /// </summary>
  internal static IntPtr new_la_avdecc_logger_Logger_Observer() => throw la.native.NativeStore.Unsupported("avdeccPINVOKE.new_la_avdecc_logger_Logger_Observer");
}
