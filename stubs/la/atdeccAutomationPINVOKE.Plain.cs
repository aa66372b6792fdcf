// Stands in for the native AVDECC controller library: the plain atdeccAutomationPINVOKE entry points (field accessors, plain constructors, casts, deletes, optionals; the rest unsupported).
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Plain entry points of the native library: fields read and write the model, or the generic store where the model has no such field; constructors create model objects; casts are the identity; deletes release the pointer; entry points nothing implements throw NotSupportedException naming themselves.
/// </summary>
internal static partial class atdeccAutomationPINVOKE {
  internal static bool OptAvdeccFixedString_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptAvdeccFixedString_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static bool OptChannelMappings_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptChannelMappings_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static bool OptClockSource_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static int OptClockSource_value(HandleRef self) => System.Convert.ToInt32(la.native.Optional.Of(self).Value);

  internal static bool OptListenerConfiguration_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptListenerConfiguration_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static bool OptTalkerConfiguration_has_value(HandleRef self) => la.native.Optional.Of(self).HasValue;

  internal static IntPtr OptTalkerConfiguration_value(HandleRef self) => la.native.NativeHandles.Ref(la.native.Optional.Of(self).Value);

  internal static void delete_OptAvdeccFixedString(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptChannelMappings(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptClockSource(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptListenerConfiguration(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_OptTalkerConfiguration(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_atdeccAutomation_AutomationController(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_atdeccAutomation_AutomationController_Observer(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_atdeccAutomation_ChannelMapping(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_atdeccAutomation_EntityConfiguration(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_atdeccAutomation_EntityConfiguration_ListenerConfiguration(HandleRef self) => la.native.NativeHandles.Free(self);

  internal static void delete_la_atdeccAutomation_EntityConfiguration_TalkerConfiguration(HandleRef self) => la.native.NativeHandles.Free(self);

  /// <summary>
  /// This entry point, and every other one here that calls NativeStore.Unsupported, throws the
  /// exception that call returns instead of running the native operation as the native library
  /// does. The exception is thrown straight to the caller rather than stored through
  /// SwigPendingError.
  /// </summary>
  internal static void la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationError(HandleRef self, HandleRef arg1, int arg2) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationError");

  internal static void la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationErrorSwigExplicitObserver(HandleRef self, HandleRef arg1, int arg2) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationErrorSwigExplicitObserver");

  internal static void la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationInputMappingsFixed(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationInputMappingsFixed");

  internal static void la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationInputMappingsFixedSwigExplicitObserver(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationInputMappingsFixedSwigExplicitObserver");

  internal static void la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationPendingReasonChanged(HandleRef self, HandleRef arg1, int arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationPendingReasonChanged");

  internal static void la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationPendingReasonChangedSwigExplicitObserver(HandleRef self, HandleRef arg1, int arg2, HandleRef arg3) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationPendingReasonChangedSwigExplicitObserver");

  internal static void la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationProcessingStepChanged(HandleRef self, HandleRef arg1, int arg2) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationProcessingStepChanged");

  internal static void la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationProcessingStepChangedSwigExplicitObserver(HandleRef self, HandleRef arg1, int arg2) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationProcessingStepChangedSwigExplicitObserver");

  internal static void la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationStatusChanged(HandleRef self, HandleRef arg1, int arg2) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationStatusChanged");

  internal static void la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationStatusChangedSwigExplicitObserver(HandleRef self, HandleRef arg1, int arg2) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onEntityConfigurationStatusChangedSwigExplicitObserver");

  internal static void la_atdeccAutomation_AutomationController_Observer_onTransportError(HandleRef self) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onTransportError");

  internal static void la_atdeccAutomation_AutomationController_Observer_onTransportErrorSwigExplicitObserver(HandleRef self) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_Observer_onTransportErrorSwigExplicitObserver");

  /// <summary>
  /// Creating the bridge throws in this stub, where the native library returns a pointer. Each
  /// AutomationController entry point from here to removeAllEntityConfigurations throws the same
  /// way.
  /// </summary>
  internal static IntPtr la_atdeccAutomation_AutomationController_createRawBridge() => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_createRawBridge");

  internal static void la_atdeccAutomation_AutomationController_destroy(HandleRef self) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_destroy");

  internal static IntPtr la_atdeccAutomation_AutomationController_entityConfigurationFromControlledEntity(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_entityConfigurationFromControlledEntity");

  internal static void la_atdeccAutomation_AutomationController_forceEntityConfiguration(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_forceEntityConfiguration");

  internal static int la_atdeccAutomation_AutomationController_getEntityConfigurationError(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_getEntityConfigurationError");

  internal static int la_atdeccAutomation_AutomationController_getEntityConfigurationProcessingStep(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_getEntityConfigurationProcessingStep");

  internal static string la_atdeccAutomation_AutomationController_getEntityName(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_getEntityName");

  internal static IntPtr la_atdeccAutomation_AutomationController_getListOfTalkerFormatsCompatibleWithUnit(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_getListOfTalkerFormatsCompatibleWithUnit");

  internal static string la_atdeccAutomation_AutomationController_getSmartEntityName(HandleRef self, HandleRef arg1) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_getSmartEntityName");

  internal static bool la_atdeccAutomation_AutomationController_isTalkerCurrentFormatCompatibleWithUnit(HandleRef self, HandleRef arg1, HandleRef arg2) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_isTalkerCurrentFormatCompatibleWithUnit");

  internal static void la_atdeccAutomation_AutomationController_removeAllEntityConfigurations(HandleRef self) => throw la.native.NativeStore.Unsupported("atdeccAutomationPINVOKE.la_atdeccAutomation_AutomationController_removeAllEntityConfigurations");

  internal static ushort la_atdeccAutomation_ChannelMapping_clusterIndex_get(HandleRef self) => la.native.NativeHandles.Get<la.native.ChannelMapping>(self).ClusterIndex;

  internal static void la_atdeccAutomation_ChannelMapping_clusterIndex_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.ChannelMapping>(self).ClusterIndex = arg1;

  internal static ushort la_atdeccAutomation_ChannelMapping_streamChannel_get(HandleRef self) => la.native.NativeHandles.Get<la.native.ChannelMapping>(self).StreamChannel;

  internal static void la_atdeccAutomation_ChannelMapping_streamChannel_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.ChannelMapping>(self).StreamChannel = arg1;

  internal static ushort la_atdeccAutomation_ChannelMapping_streamIndex_get(HandleRef self) => la.native.NativeHandles.Get<la.native.ChannelMapping>(self).StreamIndex;

  internal static void la_atdeccAutomation_ChannelMapping_streamIndex_set(HandleRef self, ushort arg1) => la.native.NativeHandles.Get<la.native.ChannelMapping>(self).StreamIndex = arg1;

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_channelMappings_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.ListenerConfiguration>(self);
    return la.native.Optional.View(o, "ChannelMappings", () => o.ChannelMappings, v => o.ChannelMappings = (List<la.native.ChannelMapping>?)v);
  }

  internal static void la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_channelMappings_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.ListenerConfiguration>(self).ChannelMappings = (List<la.native.ChannelMapping>?)v;
  }

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_streamNames_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ListenerConfiguration>(self).StreamNames);

  internal static void la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_streamNames_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ListenerConfiguration>(self).StreamNames = la.native.NativeHandles.Get<Dictionary<ushort, la.native.AvdeccFixedString>>(arg1);

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_talkerIdentifications_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.ListenerConfiguration>(self).TalkerIdentifications);

  internal static void la_atdeccAutomation_EntityConfiguration_ListenerConfiguration_talkerIdentifications_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.ListenerConfiguration>(self).TalkerIdentifications = la.native.NativeHandles.Get<Dictionary<ushort, la.native.StreamIdentification>>(arg1);

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_channelMappings_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.TalkerConfiguration>(self);
    return la.native.Optional.View(o, "ChannelMappings", () => o.ChannelMappings, v => o.ChannelMappings = (List<la.native.ChannelMapping>?)v);
  }

  internal static void la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_channelMappings_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.TalkerConfiguration>(self).ChannelMappings = (List<la.native.ChannelMapping>?)v;
  }

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamFormats_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.TalkerConfiguration>(self).StreamFormats);

  internal static void la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamFormats_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.TalkerConfiguration>(self).StreamFormats = la.native.NativeHandles.Get<Dictionary<ushort, la.native.StreamFormat>>(arg1);

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamNames_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.TalkerConfiguration>(self).StreamNames);

  internal static void la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamNames_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.TalkerConfiguration>(self).StreamNames = la.native.NativeHandles.Get<Dictionary<ushort, la.native.AvdeccFixedString>>(arg1);

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamPresentationTimes_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.TalkerConfiguration>(self).StreamPresentationTimes);

  internal static void la_atdeccAutomation_EntityConfiguration_TalkerConfiguration_streamPresentationTimes_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.TalkerConfiguration>(self).StreamPresentationTimes = la.native.NativeHandles.Get<Dictionary<ushort, la.native.Duration>>(arg1);

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_clockSource_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.EntityConfiguration>(self);
    return la.native.Optional.View(o, "ClockSource", () => o.ClockSource, v => o.ClockSource = v == null ? null : (la.atdeccAutomation.ClockSource?)(la.atdeccAutomation.ClockSource)System.Convert.ToInt32(v));
  }

  internal static void la_atdeccAutomation_EntityConfiguration_clockSource_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.EntityConfiguration>(self).ClockSource = v == null ? null : (la.atdeccAutomation.ClockSource?)(la.atdeccAutomation.ClockSource)System.Convert.ToInt32(v);
  }

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_clusterNames_get(HandleRef self) => la.native.NativeHandles.Ref(la.native.NativeHandles.Get<la.native.EntityConfiguration>(self).ClusterNames);

  internal static void la_atdeccAutomation_EntityConfiguration_clusterNames_set(HandleRef self, HandleRef arg1) => la.native.NativeHandles.Get<la.native.EntityConfiguration>(self).ClusterNames = la.native.NativeHandles.Get<Dictionary<ushort, la.native.AvdeccFixedString>>(arg1);

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_entityName_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.EntityConfiguration>(self);
    return la.native.Optional.View(o, "EntityName", () => o.EntityName, v => o.EntityName = (la.native.AvdeccFixedString?)v);
  }

  internal static void la_atdeccAutomation_EntityConfiguration_entityName_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.EntityConfiguration>(self).EntityName = (la.native.AvdeccFixedString?)v;
  }

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_listenerConfiguration_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.EntityConfiguration>(self);
    return la.native.Optional.View(o, "ListenerConfiguration", () => o.ListenerConfiguration, v => o.ListenerConfiguration = (la.native.ListenerConfiguration?)v);
  }

  internal static void la_atdeccAutomation_EntityConfiguration_listenerConfiguration_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.EntityConfiguration>(self).ListenerConfiguration = (la.native.ListenerConfiguration?)v;
  }

  internal static IntPtr la_atdeccAutomation_EntityConfiguration_talkerConfiguration_get(HandleRef self) {
    var o = la.native.NativeHandles.Get<la.native.EntityConfiguration>(self);
    return la.native.Optional.View(o, "TalkerConfiguration", () => o.TalkerConfiguration, v => o.TalkerConfiguration = (la.native.TalkerConfiguration?)v);
  }

  internal static void la_atdeccAutomation_EntityConfiguration_talkerConfiguration_set(HandleRef self, HandleRef arg1) {
    var v = la.native.Optional.ValueOf(arg1);
    la.native.NativeHandles.Get<la.native.EntityConfiguration>(self).TalkerConfiguration = (la.native.TalkerConfiguration?)v;
  }

  internal static IntPtr new_OptAvdeccFixedString__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptAvdeccFixedString__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptAvdeccFixedString__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptChannelMappings__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptChannelMappings__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptChannelMappings__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptClockSource__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptClockSource__SWIG_1(int arg0) => la.native.NativeHandles.Own(new la.native.Optional(arg0));

  internal static IntPtr new_OptClockSource__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptListenerConfiguration__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptListenerConfiguration__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptListenerConfiguration__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptTalkerConfiguration__SWIG_0() => la.native.NativeHandles.Own(new la.native.Optional());

  internal static IntPtr new_OptTalkerConfiguration__SWIG_1(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_OptTalkerConfiguration__SWIG_2(HandleRef arg0) => la.native.NativeHandles.Own(new la.native.Optional(la.native.NativeHandles.Get(arg0.Handle) is la.native.Optional other ? other.Value : la.native.NativeHandles.Get(arg0.Handle)));

  internal static IntPtr new_la_atdeccAutomation_ChannelMapping() => la.native.NativeHandles.Own(new la.native.ChannelMapping());

  internal static IntPtr new_la_atdeccAutomation_EntityConfiguration() => la.native.NativeHandles.Own(new la.native.EntityConfiguration());

  internal static IntPtr new_la_atdeccAutomation_EntityConfiguration_ListenerConfiguration() => la.native.NativeHandles.Own(new la.native.ListenerConfiguration());

  internal static IntPtr new_la_atdeccAutomation_EntityConfiguration_TalkerConfiguration() => la.native.NativeHandles.Own(new la.native.TalkerConfiguration());
}
