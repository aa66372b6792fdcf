// Stands in for the native AVDECC controller library: the plain avdeccEntityModelPINVOKE entry points (field accessors, plain constructors, casts, deletes, optionals; the rest unsupported).
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Plain entry points of the native library: fields read and write the model, or the generic store where the model has no such field; constructors create model objects; casts are the identity; deletes release the pointer; entry points nothing implements throw NotSupportedException naming themselves.
/// </summary>
internal static partial class avdeccEntityModelPINVOKE {
  internal static bool OptProbingStatus_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static int OptProbingStatus_value(HandleRef self) => System.Convert.ToInt32(la.native.Optional.Of(self).Value);

  internal static bool OptStreamInfoFlagsEx_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptStreamInfoFlagsEx_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static void delete_OptProbingStatus(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptStreamInfoFlagsEx(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AsPath(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AudioClusterDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AudioMapDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AvbInfo(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AvbInterfaceDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_AvdeccFixedString(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ClockDomainDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ClockSourceDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_ConfigurationDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_LocalizedStringReference(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_MemoryObjectDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_MilanInfo(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_MsrpMapping(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_PtpInstanceDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_PtpPortDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamFormat(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamIdentification(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamInfo(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StreamPortDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_StringsDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_entity_model_TimingDescriptor(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_protocol_AemLockEntityFlags(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_protocol_MvuAecpStatus(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_avdecc_protocol_MvuCommandType(HandleRef self) => la.native.NativeHandles.Free(self);

  /// <summary>
  /// The native library compares the two paths for equality; this stub throws NotSupportedException
  /// instead, so any equality check on an AsPath fails here.
  /// </summary>
  internal static bool la_avdecc_entity_model_AsPath_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_AsPath_Equals");

  internal static IntPtr la_avdecc_entity_model_AsPath_sequence_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AsPath_sequence");

  internal static void la_avdecc_entity_model_AsPath_sequence_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AsPath_sequence", arg1);

  internal static uint la_avdecc_entity_model_AudioClusterDescriptor_blockLatency_get(HandleRef self) => la.native.NativeStore.Get<uint>(self, "la_avdecc_entity_model_AudioClusterDescriptor_blockLatency");

  internal static void la_avdecc_entity_model_AudioClusterDescriptor_blockLatency_set(HandleRef self, uint arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterDescriptor_blockLatency", arg1);

  internal static ushort la_avdecc_entity_model_AudioClusterDescriptor_channelCount_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioClusterDescriptor_channelCount");

  internal static void la_avdecc_entity_model_AudioClusterDescriptor_channelCount_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterDescriptor_channelCount", arg1);

  internal static int la_avdecc_entity_model_AudioClusterDescriptor_format_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_AudioClusterDescriptor_format");

  internal static void la_avdecc_entity_model_AudioClusterDescriptor_format_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterDescriptor_format", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioClusterDescriptor_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioClusterDescriptor_localizedDescription");

  internal static void la_avdecc_entity_model_AudioClusterDescriptor_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioClusterDescriptor_localizedDescription", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioClusterDescriptor_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioClusterDescriptor_objectName");

  internal static void la_avdecc_entity_model_AudioClusterDescriptor_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioClusterDescriptor_objectName", arg1);

  internal static uint la_avdecc_entity_model_AudioClusterDescriptor_pathLatency_get(HandleRef self) => la.native.NativeStore.Get<uint>(self, "la_avdecc_entity_model_AudioClusterDescriptor_pathLatency");

  internal static void la_avdecc_entity_model_AudioClusterDescriptor_pathLatency_set(HandleRef self, uint arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterDescriptor_pathLatency", arg1);

  internal static ushort la_avdecc_entity_model_AudioClusterDescriptor_signalIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioClusterDescriptor_signalIndex");

  internal static void la_avdecc_entity_model_AudioClusterDescriptor_signalIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterDescriptor_signalIndex", arg1);

  internal static ushort la_avdecc_entity_model_AudioClusterDescriptor_signalOutput_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AudioClusterDescriptor_signalOutput");

  internal static void la_avdecc_entity_model_AudioClusterDescriptor_signalOutput_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterDescriptor_signalOutput", arg1);

  internal static int la_avdecc_entity_model_AudioClusterDescriptor_signalType_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_AudioClusterDescriptor_signalType");

  internal static void la_avdecc_entity_model_AudioClusterDescriptor_signalType_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AudioClusterDescriptor_signalType", arg1);

  internal static IntPtr la_avdecc_entity_model_AudioMapDescriptor_mappings_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AudioMapDescriptor_mappings");

  internal static void la_avdecc_entity_model_AudioMapDescriptor_mappings_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AudioMapDescriptor_mappings", arg1);

  /// <summary>
  /// Equality of two AvbInfo values is computed by the native library, but this stub throws
  /// NotSupportedException.
  /// </summary>
  internal static bool la_avdecc_entity_model_AvbInfo_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvbInfo_Equals");

  internal static IntPtr la_avdecc_entity_model_AvbInfo_flags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInfo_flags");

  internal static void la_avdecc_entity_model_AvbInfo_flags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInfo_flags", arg1);

  internal static byte la_avdecc_entity_model_AvbInfo_gptpDomainNumber_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInfo_gptpDomainNumber");

  internal static void la_avdecc_entity_model_AvbInfo_gptpDomainNumber_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInfo_gptpDomainNumber", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInfo_gptpGrandmasterID_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInfo_gptpGrandmasterID");

  internal static void la_avdecc_entity_model_AvbInfo_gptpGrandmasterID_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInfo_gptpGrandmasterID", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInfo_mappings_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInfo_mappings");

  internal static void la_avdecc_entity_model_AvbInfo_mappings_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInfo_mappings", arg1);

  internal static uint la_avdecc_entity_model_AvbInfo_propagationDelay_get(HandleRef self) => la.native.NativeStore.Get<uint>(self, "la_avdecc_entity_model_AvbInfo_propagationDelay");

  internal static void la_avdecc_entity_model_AvbInfo_propagationDelay_set(HandleRef self, uint arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInfo_propagationDelay", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceDescriptor_clockAccuracy_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_clockAccuracy");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_clockAccuracy_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_clockAccuracy", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceDescriptor_clockClass_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_clockClass");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_clockClass_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_clockClass", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceDescriptor_clockIdentity_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_clockIdentity");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_clockIdentity_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_clockIdentity", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceDescriptor_domainNumber_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_domainNumber");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_domainNumber_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_domainNumber", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceDescriptor_interfaceFlags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_interfaceFlags");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_interfaceFlags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_interfaceFlags", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceDescriptor_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_localizedDescription");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_localizedDescription", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceDescriptor_logAnnounceInterval_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_logAnnounceInterval");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_logAnnounceInterval_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_logAnnounceInterval", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceDescriptor_logPDelayInterval_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_logPDelayInterval");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_logPDelayInterval_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_logPDelayInterval", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceDescriptor_logSyncInterval_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_logSyncInterval");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_logSyncInterval_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_logSyncInterval", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceDescriptor_macAddress_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_macAddress");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_macAddress_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_macAddress", arg1);

  internal static IntPtr la_avdecc_entity_model_AvbInterfaceDescriptor_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_objectName");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_objectName", arg1);

  internal static ushort la_avdecc_entity_model_AvbInterfaceDescriptor_offsetScaledLogVariance_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_offsetScaledLogVariance");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_offsetScaledLogVariance_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_offsetScaledLogVariance", arg1);

  internal static ushort la_avdecc_entity_model_AvbInterfaceDescriptor_portNumber_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_portNumber");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_portNumber_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_portNumber", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceDescriptor_priority1_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_priority1");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_priority1_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_priority1", arg1);

  internal static byte la_avdecc_entity_model_AvbInterfaceDescriptor_priority2_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_priority2");

  internal static void la_avdecc_entity_model_AvbInterfaceDescriptor_priority2_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_AvbInterfaceDescriptor_priority2", arg1);

  /// <summary>
  /// The native library compares the two fixed strings; this stub throws NotSupportedException
  /// rather than returning a result.
  /// </summary>
  internal static bool la_avdecc_entity_model_AvdeccFixedString_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_Equals");

  /// <summary>
  /// The native library stores the given text in the fixed string; this stub throws
  /// NotSupportedException and keeps nothing.
  /// </summary>
  internal static void la_avdecc_entity_model_AvdeccFixedString_assign(HandleRef self, string arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_assign");

  /// <summary>
  /// The native library reports whether the fixed string holds no text; this stub throws
  /// NotSupportedException instead.
  /// </summary>
  internal static bool la_avdecc_entity_model_AvdeccFixedString_empty(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_empty");

  internal static bool la_avdecc_entity_model_AvdeccFixedString_isDifferent__SWIG_0(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_isDifferent__SWIG_0");

  internal static bool la_avdecc_entity_model_AvdeccFixedString_isDifferent__SWIG_1(HandleRef self, string arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_isDifferent__SWIG_1");

  internal static bool la_avdecc_entity_model_AvdeccFixedString_isEqual__SWIG_0(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_isEqual__SWIG_0");

  internal static bool la_avdecc_entity_model_AvdeccFixedString_isEqual__SWIG_1(HandleRef self, string arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_isEqual__SWIG_1");

  /// <summary>
  /// The native library returns the length of the fixed string; this stub throws
  /// NotSupportedException instead.
  /// </summary>
  internal static uint la_avdecc_entity_model_AvdeccFixedString_size(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_AvdeccFixedString_size");

  internal static ushort la_avdecc_entity_model_ClockDomainDescriptor_clockSourceIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_ClockDomainDescriptor_clockSourceIndex");

  internal static void la_avdecc_entity_model_ClockDomainDescriptor_clockSourceIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_ClockDomainDescriptor_clockSourceIndex", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockDomainDescriptor_clockSources_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockDomainDescriptor_clockSources");

  internal static void la_avdecc_entity_model_ClockDomainDescriptor_clockSources_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockDomainDescriptor_clockSources", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockDomainDescriptor_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockDomainDescriptor_localizedDescription");

  internal static void la_avdecc_entity_model_ClockDomainDescriptor_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockDomainDescriptor_localizedDescription", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockDomainDescriptor_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockDomainDescriptor_objectName");

  internal static void la_avdecc_entity_model_ClockDomainDescriptor_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockDomainDescriptor_objectName", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockSourceDescriptor_clockSourceFlags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockSourceDescriptor_clockSourceFlags");

  internal static void la_avdecc_entity_model_ClockSourceDescriptor_clockSourceFlags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockSourceDescriptor_clockSourceFlags", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockSourceDescriptor_clockSourceIdentifier_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockSourceDescriptor_clockSourceIdentifier");

  internal static void la_avdecc_entity_model_ClockSourceDescriptor_clockSourceIdentifier_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockSourceDescriptor_clockSourceIdentifier", arg1);

  internal static ushort la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationIndex");

  internal static void la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationIndex", arg1);

  internal static int la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationType_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationType");

  internal static void la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationType_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_ClockSourceDescriptor_clockSourceLocationType", arg1);

  internal static int la_avdecc_entity_model_ClockSourceDescriptor_clockSourceType_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_ClockSourceDescriptor_clockSourceType");

  internal static void la_avdecc_entity_model_ClockSourceDescriptor_clockSourceType_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_ClockSourceDescriptor_clockSourceType", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockSourceDescriptor_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockSourceDescriptor_localizedDescription");

  internal static void la_avdecc_entity_model_ClockSourceDescriptor_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockSourceDescriptor_localizedDescription", arg1);

  internal static IntPtr la_avdecc_entity_model_ClockSourceDescriptor_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ClockSourceDescriptor_objectName");

  internal static void la_avdecc_entity_model_ClockSourceDescriptor_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ClockSourceDescriptor_objectName", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationDescriptor_descriptorCounts_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationDescriptor_descriptorCounts");

  internal static void la_avdecc_entity_model_ConfigurationDescriptor_descriptorCounts_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationDescriptor_descriptorCounts", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationDescriptor_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationDescriptor_localizedDescription");

  internal static void la_avdecc_entity_model_ConfigurationDescriptor_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationDescriptor_localizedDescription", arg1);

  internal static IntPtr la_avdecc_entity_model_ConfigurationDescriptor_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_ConfigurationDescriptor_objectName");

  internal static void la_avdecc_entity_model_ConfigurationDescriptor_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_ConfigurationDescriptor_objectName", arg1);

  /// <summary>
  /// Equality of localized string references is computed natively, whereas this stub throws
  /// NotSupportedException.
  /// </summary>
  internal static bool la_avdecc_entity_model_LocalizedStringReference_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_Equals");

  internal static IntPtr la_avdecc_entity_model_LocalizedStringReference_getNullLocalizedStringReference() => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_getNullLocalizedStringReference");

  internal static IntPtr la_avdecc_entity_model_LocalizedStringReference_getOffsetIndex(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_getOffsetIndex");

  internal static ushort la_avdecc_entity_model_LocalizedStringReference_getValue(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_getValue");

  internal static void la_avdecc_entity_model_LocalizedStringReference_setOffsetIndex(HandleRef self, ushort arg1, byte arg2) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_setOffsetIndex");

  internal static void la_avdecc_entity_model_LocalizedStringReference_setValue(HandleRef self, ushort arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_LocalizedStringReference_setValue");

  internal static ulong la_avdecc_entity_model_MemoryObjectDescriptor_length_get(HandleRef self) => la.native.NativeStore.Get<ulong>(self, "la_avdecc_entity_model_MemoryObjectDescriptor_length");

  internal static void la_avdecc_entity_model_MemoryObjectDescriptor_length_set(HandleRef self, ulong arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MemoryObjectDescriptor_length", arg1);

  internal static IntPtr la_avdecc_entity_model_MemoryObjectDescriptor_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_MemoryObjectDescriptor_localizedDescription");

  internal static void la_avdecc_entity_model_MemoryObjectDescriptor_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_MemoryObjectDescriptor_localizedDescription", arg1);

  internal static ulong la_avdecc_entity_model_MemoryObjectDescriptor_maximumLength_get(HandleRef self) => la.native.NativeStore.Get<ulong>(self, "la_avdecc_entity_model_MemoryObjectDescriptor_maximumLength");

  internal static void la_avdecc_entity_model_MemoryObjectDescriptor_maximumLength_set(HandleRef self, ulong arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MemoryObjectDescriptor_maximumLength", arg1);

  internal static int la_avdecc_entity_model_MemoryObjectDescriptor_memoryObjectType_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_MemoryObjectDescriptor_memoryObjectType");

  internal static void la_avdecc_entity_model_MemoryObjectDescriptor_memoryObjectType_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MemoryObjectDescriptor_memoryObjectType", arg1);

  internal static IntPtr la_avdecc_entity_model_MemoryObjectDescriptor_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_MemoryObjectDescriptor_objectName");

  internal static void la_avdecc_entity_model_MemoryObjectDescriptor_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_MemoryObjectDescriptor_objectName", arg1);

  internal static ulong la_avdecc_entity_model_MemoryObjectDescriptor_startAddress_get(HandleRef self) => la.native.NativeStore.Get<ulong>(self, "la_avdecc_entity_model_MemoryObjectDescriptor_startAddress");

  internal static void la_avdecc_entity_model_MemoryObjectDescriptor_startAddress_set(HandleRef self, ulong arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MemoryObjectDescriptor_startAddress", arg1);

  internal static ushort la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorIndex");

  internal static void la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorIndex", arg1);

  internal static int la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorType_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorType");

  internal static void la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorType_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MemoryObjectDescriptor_targetDescriptorType", arg1);

  internal static bool la_avdecc_entity_model_MilanInfo_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_MilanInfo_Equals");

  internal static uint la_avdecc_entity_model_MilanInfo_certificationVersion_get(HandleRef self) => la.native.NativeHandles.Get<la.native.MilanInfo>(self).CertificationVersion;

  internal static void la_avdecc_entity_model_MilanInfo_certificationVersion_set(HandleRef self, uint arg1) => la.native.NativeHandles.Get<la.native.MilanInfo>(self).CertificationVersion = arg1;

  internal static IntPtr la_avdecc_entity_model_MilanInfo_featuresFlags_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.MilanInfo>(self).FeaturesFlags);

  internal static void la_avdecc_entity_model_MilanInfo_featuresFlags_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.MilanInfo>(self).FeaturesFlags = la.native.NativeHandles.Get<la.native.Bitfield>(arg1);

  internal static uint la_avdecc_entity_model_MilanInfo_protocolVersion_get(HandleRef self) => la.native.NativeStore.Get<uint>(self, "la_avdecc_entity_model_MilanInfo_protocolVersion");

  internal static void la_avdecc_entity_model_MilanInfo_protocolVersion_set(HandleRef self, uint arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MilanInfo_protocolVersion", arg1);

  internal static bool la_avdecc_entity_model_MsrpMapping_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_MsrpMapping_Equals");

  internal static byte la_avdecc_entity_model_MsrpMapping_priority_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_MsrpMapping_priority");

  internal static void la_avdecc_entity_model_MsrpMapping_priority_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MsrpMapping_priority", arg1);

  internal static uint la_avdecc_entity_model_MsrpMapping_size() => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_MsrpMapping_size");

  internal static byte la_avdecc_entity_model_MsrpMapping_trafficClass_get(HandleRef self) => la.native.NativeStore.Get<byte>(self, "la_avdecc_entity_model_MsrpMapping_trafficClass");

  internal static void la_avdecc_entity_model_MsrpMapping_trafficClass_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MsrpMapping_trafficClass", arg1);

  internal static ushort la_avdecc_entity_model_MsrpMapping_vlanID_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_MsrpMapping_vlanID");

  internal static void la_avdecc_entity_model_MsrpMapping_vlanID_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_MsrpMapping_vlanID", arg1);

  internal static ushort la_avdecc_entity_model_PtpInstanceDescriptor_baseControl_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_PtpInstanceDescriptor_baseControl");

  internal static void la_avdecc_entity_model_PtpInstanceDescriptor_baseControl_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_PtpInstanceDescriptor_baseControl", arg1);

  internal static ushort la_avdecc_entity_model_PtpInstanceDescriptor_basePtpPort_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_PtpInstanceDescriptor_basePtpPort");

  internal static void la_avdecc_entity_model_PtpInstanceDescriptor_basePtpPort_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_PtpInstanceDescriptor_basePtpPort", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceDescriptor_clockIdentity_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceDescriptor_clockIdentity");

  internal static void la_avdecc_entity_model_PtpInstanceDescriptor_clockIdentity_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceDescriptor_clockIdentity", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceDescriptor_flags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceDescriptor_flags");

  internal static void la_avdecc_entity_model_PtpInstanceDescriptor_flags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceDescriptor_flags", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceDescriptor_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceDescriptor_localizedDescription");

  internal static void la_avdecc_entity_model_PtpInstanceDescriptor_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceDescriptor_localizedDescription", arg1);

  internal static ushort la_avdecc_entity_model_PtpInstanceDescriptor_numberOfControls_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_PtpInstanceDescriptor_numberOfControls");

  internal static void la_avdecc_entity_model_PtpInstanceDescriptor_numberOfControls_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_PtpInstanceDescriptor_numberOfControls", arg1);

  internal static ushort la_avdecc_entity_model_PtpInstanceDescriptor_numberOfPtpPorts_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_PtpInstanceDescriptor_numberOfPtpPorts");

  internal static void la_avdecc_entity_model_PtpInstanceDescriptor_numberOfPtpPorts_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_PtpInstanceDescriptor_numberOfPtpPorts", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpInstanceDescriptor_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpInstanceDescriptor_objectName");

  internal static void la_avdecc_entity_model_PtpInstanceDescriptor_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpInstanceDescriptor_objectName", arg1);

  internal static ushort la_avdecc_entity_model_PtpPortDescriptor_avbInterfaceIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_PtpPortDescriptor_avbInterfaceIndex");

  internal static void la_avdecc_entity_model_PtpPortDescriptor_avbInterfaceIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_PtpPortDescriptor_avbInterfaceIndex", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpPortDescriptor_flags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpPortDescriptor_flags");

  internal static void la_avdecc_entity_model_PtpPortDescriptor_flags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpPortDescriptor_flags", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpPortDescriptor_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpPortDescriptor_localizedDescription");

  internal static void la_avdecc_entity_model_PtpPortDescriptor_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpPortDescriptor_localizedDescription", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpPortDescriptor_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpPortDescriptor_objectName");

  internal static void la_avdecc_entity_model_PtpPortDescriptor_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpPortDescriptor_objectName", arg1);

  internal static ushort la_avdecc_entity_model_PtpPortDescriptor_portNumber_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_PtpPortDescriptor_portNumber");

  internal static void la_avdecc_entity_model_PtpPortDescriptor_portNumber_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_PtpPortDescriptor_portNumber", arg1);

  internal static int la_avdecc_entity_model_PtpPortDescriptor_portType_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_PtpPortDescriptor_portType");

  internal static void la_avdecc_entity_model_PtpPortDescriptor_portType_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_PtpPortDescriptor_portType", arg1);

  internal static IntPtr la_avdecc_entity_model_PtpPortDescriptor_profileIdentifier_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_PtpPortDescriptor_profileIdentifier");

  internal static void la_avdecc_entity_model_PtpPortDescriptor_profileIdentifier_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_PtpPortDescriptor_profileIdentifier", arg1);

  /// <summary>
  /// The native library compares the two stream formats; this stub throws NotSupportedException
  /// instead.
  /// </summary>
  internal static bool la_avdecc_entity_model_StreamFormat_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamFormat_Equals");

  /// <summary>
  /// The native library checks whether the stream format is valid; this stub throws
  /// NotSupportedException rather than answering.
  /// </summary>
  internal static bool la_avdecc_entity_model_StreamFormat_isValid(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamFormat_isValid");

  internal static bool la_avdecc_entity_model_StreamIdentification_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamIdentification_Equals");

  internal static IntPtr la_avdecc_entity_model_StreamIdentification_entityID_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.StreamIdentification>(self).EntityID);

  internal static void la_avdecc_entity_model_StreamIdentification_entityID_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.StreamIdentification>(self).EntityID = la.native.NativeHandles.Get<la.native.UniqueIdentifier>(arg1);

  internal static ushort la_avdecc_entity_model_StreamIdentification_streamIndex_get(HandleRef self) => la.native.NativeHandles.Get<la.native.StreamIdentification>(self).StreamIndex;

  internal static void la_avdecc_entity_model_StreamIdentification_streamIndex_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.StreamIdentification>(self).StreamIndex = arg1;

  internal static bool la_avdecc_entity_model_StreamInfo_Equals(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_entity_model_StreamInfo_Equals");

  internal static IntPtr la_avdecc_entity_model_StreamInfo_acmpStatus_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamInfo_acmpStatus");

  internal static void la_avdecc_entity_model_StreamInfo_acmpStatus_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamInfo_acmpStatus", arg1);

  internal static uint la_avdecc_entity_model_StreamInfo_msrpAccumulatedLatency_get(HandleRef self) => la.native.NativeStore.Get<uint>(self, "la_avdecc_entity_model_StreamInfo_msrpAccumulatedLatency");

  internal static void la_avdecc_entity_model_StreamInfo_msrpAccumulatedLatency_set(HandleRef self, uint arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamInfo_msrpAccumulatedLatency", arg1);

  internal static ulong la_avdecc_entity_model_StreamInfo_msrpFailureBridgeID_get(HandleRef self) => la.native.NativeStore.Get<ulong>(self, "la_avdecc_entity_model_StreamInfo_msrpFailureBridgeID");

  internal static void la_avdecc_entity_model_StreamInfo_msrpFailureBridgeID_set(HandleRef self, ulong arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamInfo_msrpFailureBridgeID", arg1);

  internal static int la_avdecc_entity_model_StreamInfo_msrpFailureCode_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_StreamInfo_msrpFailureCode");

  internal static void la_avdecc_entity_model_StreamInfo_msrpFailureCode_set(HandleRef self, byte arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamInfo_msrpFailureCode", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamInfo_probingStatus_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamInfo_probingStatus");

  internal static void la_avdecc_entity_model_StreamInfo_probingStatus_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamInfo_probingStatus", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamInfo_streamDestMac_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamInfo_streamDestMac");

  internal static void la_avdecc_entity_model_StreamInfo_streamDestMac_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamInfo_streamDestMac", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamInfo_streamFormat_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamInfo_streamFormat");

  internal static void la_avdecc_entity_model_StreamInfo_streamFormat_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamInfo_streamFormat", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamInfo_streamID_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamInfo_streamID");

  internal static void la_avdecc_entity_model_StreamInfo_streamID_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamInfo_streamID", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamInfo_streamInfoFlagsEx_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamInfo_streamInfoFlagsEx");

  internal static void la_avdecc_entity_model_StreamInfo_streamInfoFlagsEx_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamInfo_streamInfoFlagsEx", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamInfo_streamInfoFlags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamInfo_streamInfoFlags");

  internal static void la_avdecc_entity_model_StreamInfo_streamInfoFlags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamInfo_streamInfoFlags", arg1);

  internal static ushort la_avdecc_entity_model_StreamInfo_streamVlanID_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamInfo_streamVlanID");

  internal static void la_avdecc_entity_model_StreamInfo_streamVlanID_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamInfo_streamVlanID", arg1);

  internal static ushort la_avdecc_entity_model_StreamPortDescriptor_baseCluster_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortDescriptor_baseCluster");

  internal static void la_avdecc_entity_model_StreamPortDescriptor_baseCluster_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortDescriptor_baseCluster", arg1);

  internal static ushort la_avdecc_entity_model_StreamPortDescriptor_baseControl_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortDescriptor_baseControl");

  internal static void la_avdecc_entity_model_StreamPortDescriptor_baseControl_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortDescriptor_baseControl", arg1);

  internal static ushort la_avdecc_entity_model_StreamPortDescriptor_baseMap_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortDescriptor_baseMap");

  internal static void la_avdecc_entity_model_StreamPortDescriptor_baseMap_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortDescriptor_baseMap", arg1);

  internal static ushort la_avdecc_entity_model_StreamPortDescriptor_clockDomainIndex_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortDescriptor_clockDomainIndex");

  internal static void la_avdecc_entity_model_StreamPortDescriptor_clockDomainIndex_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortDescriptor_clockDomainIndex", arg1);

  internal static ushort la_avdecc_entity_model_StreamPortDescriptor_numberOfClusters_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortDescriptor_numberOfClusters");

  internal static void la_avdecc_entity_model_StreamPortDescriptor_numberOfClusters_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortDescriptor_numberOfClusters", arg1);

  internal static ushort la_avdecc_entity_model_StreamPortDescriptor_numberOfControls_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortDescriptor_numberOfControls");

  internal static void la_avdecc_entity_model_StreamPortDescriptor_numberOfControls_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortDescriptor_numberOfControls", arg1);

  internal static ushort la_avdecc_entity_model_StreamPortDescriptor_numberOfMaps_get(HandleRef self) => la.native.NativeStore.Get<ushort>(self, "la_avdecc_entity_model_StreamPortDescriptor_numberOfMaps");

  internal static void la_avdecc_entity_model_StreamPortDescriptor_numberOfMaps_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_StreamPortDescriptor_numberOfMaps", arg1);

  internal static IntPtr la_avdecc_entity_model_StreamPortDescriptor_portFlags_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StreamPortDescriptor_portFlags");

  internal static void la_avdecc_entity_model_StreamPortDescriptor_portFlags_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StreamPortDescriptor_portFlags", arg1);

  internal static IntPtr la_avdecc_entity_model_StringsDescriptor_strings_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_StringsDescriptor_strings");

  internal static void la_avdecc_entity_model_StringsDescriptor_strings_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_StringsDescriptor_strings", arg1);

  internal static int la_avdecc_entity_model_TimingDescriptor_algorithm_get(HandleRef self) => la.native.NativeStore.Get<int>(self, "la_avdecc_entity_model_TimingDescriptor_algorithm");

  internal static void la_avdecc_entity_model_TimingDescriptor_algorithm_set(HandleRef self, ushort arg1) => la.native.NativeStore.Set(self, "la_avdecc_entity_model_TimingDescriptor_algorithm", arg1);

  internal static IntPtr la_avdecc_entity_model_TimingDescriptor_localizedDescription_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_TimingDescriptor_localizedDescription");

  internal static void la_avdecc_entity_model_TimingDescriptor_localizedDescription_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_TimingDescriptor_localizedDescription", arg1);

  internal static IntPtr la_avdecc_entity_model_TimingDescriptor_objectName_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_TimingDescriptor_objectName");

  internal static void la_avdecc_entity_model_TimingDescriptor_objectName_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_TimingDescriptor_objectName", arg1);

  internal static IntPtr la_avdecc_entity_model_TimingDescriptor_ptpInstances_get(HandleRef self) => la.native.NativeStore.GetRef(self, "la_avdecc_entity_model_TimingDescriptor_ptpInstances");

  internal static void la_avdecc_entity_model_TimingDescriptor_ptpInstances_set(HandleRef self, HandleRef arg1) => la.native.NativeStore.SetRef(self, "la_avdecc_entity_model_TimingDescriptor_ptpInstances", arg1);

  /// <summary>
  /// The native library returns the predefined flag value; this stub throws NotSupportedException,
  /// so the static flag constant cannot be read here.
  /// </summary>
  internal static IntPtr la_avdecc_protocol_AemLockEntityFlags_None_get() => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_protocol_AemLockEntityFlags_None_get");

  internal static IntPtr la_avdecc_protocol_AemLockEntityFlags_SWIGUpcast(IntPtr arg0) => arg0;

  /// <summary>
  /// The native library returns a text form of the flags; this stub throws NotSupportedException
  /// instead.
  /// </summary>
  internal static string la_avdecc_protocol_AemLockEntityFlags_ToString(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_protocol_AemLockEntityFlags_ToString");

  internal static IntPtr la_avdecc_protocol_AemLockEntityFlags_Unlock_get() => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_protocol_AemLockEntityFlags_Unlock_get");

  internal static string la_avdecc_protocol_AemLockEntityFlags_toString(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_protocol_AemLockEntityFlags_toString");

  internal static IntPtr la_avdecc_protocol_MvuAecpStatus_SWIGUpcast(IntPtr arg0) => arg0;

  internal static string la_avdecc_protocol_MvuAecpStatus_ToString(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuAecpStatus_ToString");

  internal static string la_avdecc_protocol_MvuAecpStatus_toString(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuAecpStatus_toString");

  internal static IntPtr la_avdecc_protocol_MvuCommandType_GetMilanInfo_get() => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuCommandType_GetMilanInfo_get");

  internal static IntPtr la_avdecc_protocol_MvuCommandType_InvalidCommandType_get() => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuCommandType_InvalidCommandType_get");

  internal static IntPtr la_avdecc_protocol_MvuCommandType_SWIGUpcast(IntPtr arg0) => arg0;

  internal static string la_avdecc_protocol_MvuCommandType_ToString(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuCommandType_ToString");

  internal static string la_avdecc_protocol_MvuCommandType_toString(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.la_avdecc_protocol_MvuCommandType_toString");

  internal static IntPtr new_OptProbingStatus__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptProbingStatus__SWIG_1(byte arg0) => la.native.NativeHandles.Own(new la.native.Optional(arg0));

  internal static IntPtr new_OptProbingStatus__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptStreamInfoFlagsEx__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptStreamInfoFlagsEx__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptStreamInfoFlagsEx__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_la_avdecc_entity_model_AsPath__SWIG_0() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.AsPath" });

  internal static IntPtr new_la_avdecc_entity_model_AsPath__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AsPath__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_AudioClusterDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.AudioClusterDescriptor" });

  internal static IntPtr new_la_avdecc_entity_model_AudioMapDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.AudioMapDescriptor" });

  internal static IntPtr new_la_avdecc_entity_model_AvbInfo__SWIG_0() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.AvbInfo" });

  internal static IntPtr new_la_avdecc_entity_model_AvbInfo__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AvbInfo__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_AvbInterfaceDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.AvbInterfaceDescriptor" });

  internal static IntPtr new_la_avdecc_entity_model_AvdeccFixedString__SWIG_0() => la.native.NativeHandles.Own(new la.native.AvdeccFixedString());

  internal static IntPtr new_la_avdecc_entity_model_AvdeccFixedString__SWIG_2(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_AvdeccFixedString__SWIG_2");

  internal static IntPtr new_la_avdecc_entity_model_ClockDomainDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.ClockDomainDescriptor" });

  internal static IntPtr new_la_avdecc_entity_model_ClockSourceDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.ClockSourceDescriptor" });

  internal static IntPtr new_la_avdecc_entity_model_ConfigurationDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.ConfigurationDescriptor" });

  internal static IntPtr new_la_avdecc_entity_model_LocalizedStringReference__SWIG_0() => la.native.NativeHandles.Own(new la.native.LocalizedStringReference());

  internal static IntPtr new_la_avdecc_entity_model_LocalizedStringReference__SWIG_1(ushort arg0) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_LocalizedStringReference__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_LocalizedStringReference__SWIG_2(ushort arg0, byte arg1) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_LocalizedStringReference__SWIG_2");

  internal static IntPtr new_la_avdecc_entity_model_LocalizedStringReference__SWIG_3(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_LocalizedStringReference__SWIG_3");

  internal static IntPtr new_la_avdecc_entity_model_MemoryObjectDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.MemoryObjectDescriptor" });

  internal static IntPtr new_la_avdecc_entity_model_MilanInfo__SWIG_0() => la.native.NativeHandles.Own(new la.native.MilanInfo());

  internal static IntPtr new_la_avdecc_entity_model_MilanInfo__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_MilanInfo__SWIG_1");

  /// <summary>
  /// The native library constructs a new mapping; this stub throws NotSupportedException, so an
  /// MsrpMapping cannot be created here.
  /// </summary>
  internal static IntPtr new_la_avdecc_entity_model_MsrpMapping() => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_MsrpMapping");

  internal static IntPtr new_la_avdecc_entity_model_PtpInstanceDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.PtpInstanceDescriptor" });

  internal static IntPtr new_la_avdecc_entity_model_PtpPortDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.PtpPortDescriptor" });

  internal static IntPtr new_la_avdecc_entity_model_StreamFormat__SWIG_0() => la.native.NativeHandles.Own(new la.native.StreamFormat());

  internal static IntPtr new_la_avdecc_entity_model_StreamFormat__SWIG_2(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_StreamFormat__SWIG_2");

  internal static IntPtr new_la_avdecc_entity_model_StreamIdentification() => la.native.NativeHandles.Own(new la.native.StreamIdentification());

  internal static IntPtr new_la_avdecc_entity_model_StreamInfo__SWIG_0() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.StreamInfo" });

  internal static IntPtr new_la_avdecc_entity_model_StreamInfo__SWIG_1(HandleRef self) => throw la.native.NativeStore.Unsupported("avdeccEntityModelPINVOKE.new_la_avdecc_entity_model_StreamInfo__SWIG_1");

  internal static IntPtr new_la_avdecc_entity_model_StreamPortDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.StreamPortDescriptor" });

  internal static IntPtr new_la_avdecc_entity_model_StringsDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.StringsDescriptor" });

  internal static IntPtr new_la_avdecc_entity_model_TimingDescriptor() => la.native.NativeHandles.Own(new la.native.NativeObject { TypeName = "la.avdecc.entity.model.TimingDescriptor" });
}
