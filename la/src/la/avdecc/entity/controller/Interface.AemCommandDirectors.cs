/*
 * Bridges calls that arrive with raw native pointers into the managed AEM command methods of
 * Interface. Each private method wraps its pointer arguments in managed proxy objects and passes
 * its plain ushort indices through unchanged. It also wraps the native result pointer in a handler
 * object, casts that object to the Action delegate the managed method expects, and forwards
 * everything to the like-named method on this instance. Every method returns void, so a command's
 * outcome can only travel back through that handler. No state is kept between calls and no call
 * order is required; the methods differ only in which proxies they build and which handler wrapper
 * they choose.
 */
using System;

namespace la.avdecc.entity.controller
{
public partial class Interface : IDisposable
{
/// <summary>
/// Forwards a release request. The target pointer becomes a UniqueIdentifier, and descriptorIndex
/// passes through as is. The int is cast to DescriptorType with no range check, so an incoming 7
/// becomes the DescriptorType whose underlying value is 7, even if no named member has that value.
/// The resulting Action carries a second UniqueIdentifier, a DescriptorType and a ushort after the
/// status.
/// </summary>
private void SwigDirectorMethodreleaseEntity(IntPtr targetEntityID, int descriptorType, ushort descriptorIndex, IntPtr handler) {
      // UniqueIdentifier is built with true and the handler wrapper with false. Under SWIG's usual
      // wrapper convention that boolean is the memory-ownership flag, so flipping either one
      // changes which side frees the native object. The cast to Action must go through a
      // user-defined conversion on the wrapper type, because a type constructed with new and two
      // arguments cannot itself be a delegate.
      releaseEntity(new UniqueIdentifier(targetEntityID, true), (la.avdecc.entity.model.DescriptorType)descriptorType, descriptorIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier, la.avdecc.entity.model.DescriptorType, ushort>)new Handler_UniqueIdentifier_AemCommandStatus_UniqueIdentifier_DescriptorTypeNative(handler, false));
  }
  /// <summary>
  /// Same shape as the release bridge, including the unchecked int-to-DescriptorType cast. It uses
  /// the same handler wrapper type, so any change to that wrapper's Action signature affects
  /// release, lock and unlock together.
  /// </summary>
  private void SwigDirectorMethodlockEntity(IntPtr targetEntityID, int descriptorType, ushort descriptorIndex, IntPtr handler) {
      lockEntity(new UniqueIdentifier(targetEntityID, true), (la.avdecc.entity.model.DescriptorType)descriptorType, descriptorIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier, la.avdecc.entity.model.DescriptorType, ushort>)new Handler_UniqueIdentifier_AemCommandStatus_UniqueIdentifier_DescriptorTypeNative(handler, false));
  }
  /// <summary>
  /// Third user of the descriptor-type handler. It differs from lock only in the managed method it
  /// forwards to.
  /// </summary>
  private void SwigDirectorMethodunlockEntity(IntPtr targetEntityID, int descriptorType, ushort descriptorIndex, IntPtr handler) {
      unlockEntity(new UniqueIdentifier(targetEntityID, true), (la.avdecc.entity.model.DescriptorType)descriptorType, descriptorIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier, la.avdecc.entity.model.DescriptorType, ushort>)new Handler_UniqueIdentifier_AemCommandStatus_UniqueIdentifier_DescriptorTypeNative(handler, false));
  }
  /// <summary>
  /// Status-only command: apart from the target there are no indices or payload. The handler's
  /// Action ends at AemCommandStatus, so a completion reports just who answered and with what
  /// status.
  /// </summary>
  private void SwigDirectorMethodqueryEntityAvailable(IntPtr targetEntityID, IntPtr handler) {
      queryEntityAvailable(new UniqueIdentifier(targetEntityID, true), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus>)new Handler_UniqueIdentifier_AemCommandStatusNative(handler, false));
  }
  /// <summary>
  /// Shares the status-only handler wrapper with the entity availability query. Only the target
  /// method differs.
  /// </summary>
  private void SwigDirectorMethodqueryControllerAvailable(IntPtr targetEntityID, IntPtr handler) {
      queryControllerAvailable(new UniqueIdentifier(targetEntityID, true), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus>)new Handler_UniqueIdentifier_AemCommandStatusNative(handler, false));
  }
  /// <summary>
  /// Registration takes only the target identifier. Its result shape matches the availability
  /// queries, so the same wrapper type is reused.
  /// </summary>
  private void SwigDirectorMethodregisterUnsolicitedNotifications(IntPtr targetEntityID, IntPtr handler) {
      registerUnsolicitedNotifications(new UniqueIdentifier(targetEntityID, true), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus>)new Handler_UniqueIdentifier_AemCommandStatusNative(handler, false));
  }
  /// <summary>
  /// Mirror of the registration bridge. A change to the status-only wrapper's conversion affects
  /// all four status-only commands in this file.
  /// </summary>
  private void SwigDirectorMethodunregisterUnsolicitedNotifications(IntPtr targetEntityID, IntPtr handler) {
      unregisterUnsolicitedNotifications(new UniqueIdentifier(targetEntityID, true), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus>)new Handler_UniqueIdentifier_AemCommandStatusNative(handler, false));
  }
  /// <summary>
  /// Reads the one descriptor fetched without any index: neither a configuration index nor a
  /// descriptor index is passed. The handler's Action delivers an EntityDescriptor directly after
  /// the status.
  /// </summary>
  private void SwigDirectorMethodreadEntityDescriptor(IntPtr targetEntityID, IntPtr handler) {
      readEntityDescriptor(new UniqueIdentifier(targetEntityID, true), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, la.avdecc.entity.model.EntityDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_EntityDescriptorNative(handler, false));
  }
  /// <summary>
  /// Takes a single configurationIndex, which is handed to the managed method unchanged. Its
  /// handler's Action repeats a ushort before the ConfigurationDescriptor, so the answer can be
  /// tied back to the index that was asked for.
  /// </summary>
  private void SwigDirectorMethodreadConfigurationDescriptor(IntPtr targetEntityID, ushort configurationIndex, IntPtr handler) {
      readConfigurationDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.ConfigurationDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ConfigurationDescriptorNative(handler, false));
  }
  /// <summary>
  /// From here the descriptor reads follow one pattern: a configurationIndex, then an index
  /// specific to the descriptor kind, both forwarded unchanged. Each handler's Action repeats two
  /// ushorts in that same order before the descriptor. For example, a call with configuration 0 and
  /// audio unit 2 forwards 0 and 2 in that order.
  /// </summary>
  private void SwigDirectorMethodreadAudioUnitDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort audioUnitIndex, IntPtr handler) {
      readAudioUnitDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, audioUnitIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.AudioUnitDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_AudioUnitIndex_AudioUnitDescriptorNative(handler, false));
  }
  /// <summary>
  /// Stream input and stream output reads use one handler type and both return a StreamDescriptor.
  /// Only the managed method called tells the two directions apart.
  /// </summary>
  private void SwigDirectorMethodreadStreamInputDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort streamIndex, IntPtr handler) {
      readStreamInputDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, streamIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.StreamDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_StreamIndex_StreamDescriptorNative(handler, false));
  }
  /// <summary>
  /// Output counterpart of the stream input read. Its handler type is identical to the input one,
  /// so the direction must come from the method, not from the delivered data.
  /// </summary>
  private void SwigDirectorMethodreadStreamOutputDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort streamIndex, IntPtr handler) {
      readStreamOutputDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, streamIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.StreamDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_StreamIndex_StreamDescriptorNative(handler, false));
  }
  /// <summary>
  /// Jack input and jack output share the JackDescriptor handler type in the same way the two
  /// stream directions do.
  /// </summary>
  private void SwigDirectorMethodreadJackInputDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort jackIndex, IntPtr handler) {
      readJackInputDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, jackIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.JackDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_JackIndex_JackDescriptorNative(handler, false));
  }
  /// <summary>
  /// Output side of the jack read. It uses the same wrapper type as the input side.
  /// </summary>
  private void SwigDirectorMethodreadJackOutputDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort jackIndex, IntPtr handler) {
      readJackOutputDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, jackIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.JackDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_JackIndex_JackDescriptorNative(handler, false));
  }
  /// <summary>
  /// Standard two-index read. The second ushort is the AVB interface index, and the result type is
  /// AvbInterfaceDescriptor.
  /// </summary>
  private void SwigDirectorMethodreadAvbInterfaceDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort avbInterfaceIndex, IntPtr handler) {
      readAvbInterfaceDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, avbInterfaceIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.AvbInterfaceDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_AvbInterfaceIndex_AvbInterfaceDescriptorNative(handler, false));
  }
  /// <summary>
  /// Two-index read whose handler delivers a ClockSourceDescriptor. The second ushort it repeats is
  /// the clock source index.
  /// </summary>
  private void SwigDirectorMethodreadClockSourceDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort clockSourceIndex, IntPtr handler) {
      readClockSourceDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, clockSourceIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.ClockSourceDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ClockSourceIndex_ClockSourceDescriptorNative(handler, false));
  }
  /// <summary>
  /// Two-index read for a MemoryObjectDescriptor. The wrapper type is used by no other bridge in
  /// this file.
  /// </summary>
  private void SwigDirectorMethodreadMemoryObjectDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort memoryObjectIndex, IntPtr handler) {
      readMemoryObjectDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, memoryObjectIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.MemoryObjectDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_MemoryObjectIndex_MemoryObjectDescriptorNative(handler, false));
  }
  /// <summary>
  /// Forwards the locale index as the second ushort. The handler returns a LocaleDescriptor.
  /// </summary>
  private void SwigDirectorMethodreadLocaleDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort localeIndex, IntPtr handler) {
      readLocaleDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, localeIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.LocaleDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_LocaleIndex_LocaleDescriptorNative(handler, false));
  }
  /// <summary>
  /// Forwards the strings index. The handler's Action ends in a StringsDescriptor.
  /// </summary>
  private void SwigDirectorMethodreadStringsDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort stringsIndex, IntPtr handler) {
      readStringsDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, stringsIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.StringsDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_StringsIndex_StringsDescriptorNative(handler, false));
  }
  /// <summary>
  /// Stream port input and output reads share a handler returning StreamPortDescriptor, following
  /// the same pairing as streams and jacks.
  /// </summary>
  private void SwigDirectorMethodreadStreamPortInputDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort streamPortIndex, IntPtr handler) {
      readStreamPortInputDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, streamPortIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.StreamPortDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_StreamPortIndex_StreamPortDescriptorNative(handler, false));
  }
  /// <summary>
  /// Output side of the stream port read. It reuses the input side's wrapper type.
  /// </summary>
  private void SwigDirectorMethodreadStreamPortOutputDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort streamPortIndex, IntPtr handler) {
      readStreamPortOutputDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, streamPortIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.StreamPortDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_StreamPortIndex_StreamPortDescriptorNative(handler, false));
  }
  /// <summary>
  /// External port input and output share one wrapper type returning ExternalPortDescriptor.
  /// </summary>
  private void SwigDirectorMethodreadExternalPortInputDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort externalPortIndex, IntPtr handler) {
      readExternalPortInputDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, externalPortIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.ExternalPortDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ExternalPortIndex_ExternalPortDescriptorNative(handler, false));
  }
  /// <summary>
  /// Output side of the external port read. Only the target managed method differs from the input
  /// side.
  /// </summary>
  private void SwigDirectorMethodreadExternalPortOutputDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort externalPortIndex, IntPtr handler) {
      readExternalPortOutputDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, externalPortIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.ExternalPortDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ExternalPortIndex_ExternalPortDescriptorNative(handler, false));
  }
  /// <summary>
  /// Internal port reads pair up like the other input/output descriptors, with an
  /// InternalPortDescriptor result.
  /// </summary>
  private void SwigDirectorMethodreadInternalPortInputDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort internalPortIndex, IntPtr handler) {
      readInternalPortInputDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, internalPortIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.InternalPortDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_InternalPortIndex_InternalPortDescriptorNative(handler, false));
  }
  /// <summary>
  /// Output side of the internal port read. It uses the same wrapper type as the input side.
  /// </summary>
  private void SwigDirectorMethodreadInternalPortOutputDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort internalPortIndex, IntPtr handler) {
      readInternalPortOutputDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, internalPortIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.InternalPortDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_InternalPortIndex_InternalPortDescriptorNative(handler, false));
  }
  /// <summary>
  /// Forwards the cluster index as the second ushort. The result is an AudioClusterDescriptor.
  /// </summary>
  private void SwigDirectorMethodreadAudioClusterDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort clusterIndex, IntPtr handler) {
      readAudioClusterDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, clusterIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.AudioClusterDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ClusterIndex_AudioClusterDescriptorNative(handler, false));
  }
  /// <summary>
  /// Reads an AudioMapDescriptor by configuration and map index. This is a descriptor read,
  /// distinct from the stream-port audio map queries further down.
  /// </summary>
  private void SwigDirectorMethodreadAudioMapDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort mapIndex, IntPtr handler) {
      readAudioMapDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, mapIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.AudioMapDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_MapIndex_AudioMapDescriptorNative(handler, false));
  }
  /// <summary>
  /// Two-index read for a ControlDescriptor. It follows the same argument order as the other
  /// descriptor reads.
  /// </summary>
  private void SwigDirectorMethodreadControlDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort controlIndex, IntPtr handler) {
      readControlDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, controlIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.ControlDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ControlIndex_ControlDescriptorNative(handler, false));
  }
  /// <summary>
  /// Forwards the clock domain index. The handler returns a ClockDomainDescriptor.
  /// </summary>
  private void SwigDirectorMethodreadClockDomainDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort clockDomainIndex, IntPtr handler) {
      readClockDomainDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, clockDomainIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.ClockDomainDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_ClockDomainIndex_ClockDomainDescriptorNative(handler, false));
  }
  /// <summary>
  /// Two-index read whose handler delivers a TimingDescriptor.
  /// </summary>
  private void SwigDirectorMethodreadTimingDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort timingIndex, IntPtr handler) {
      readTimingDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, timingIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.TimingDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_TimingIndex_TimingDescriptorNative(handler, false));
  }
  /// <summary>
  /// Forwards the PTP instance index. The result is a PtpInstanceDescriptor.
  /// </summary>
  private void SwigDirectorMethodreadPtpInstanceDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort ptpInstanceIndex, IntPtr handler) {
      readPtpInstanceDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, ptpInstanceIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.PtpInstanceDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_PtpInstanceIndex_PtpInstanceDescriptorNative(handler, false));
  }
  /// <summary>
  /// Last descriptor read in the file. The handler returns a PtpPortDescriptor after the two
  /// repeated indices.
  /// </summary>
  private void SwigDirectorMethodreadPtpPortDescriptor(IntPtr targetEntityID, ushort configurationIndex, ushort ptpPortIndex, IntPtr handler) {
      readPtpPortDescriptor(new UniqueIdentifier(targetEntityID, true), configurationIndex, ptpPortIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.PtpPortDescriptor>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_PtpPortIndex_PtpPortDescriptorNative(handler, false));
  }
  /// <summary>
  /// Forwards the requested configurationIndex. The handler's Action carries one ushort after the
  /// status, and the same wrapper type serves getConfiguration.
  /// </summary>
  private void SwigDirectorMethodsetConfiguration(IntPtr targetEntityID, ushort configurationIndex, IntPtr handler) {
      setConfiguration(new UniqueIdentifier(targetEntityID, true), configurationIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort>)new Handler_UniqueIdentifier_AemCommandStatus_DescriptorIndexNative(handler, false));
  }
  /// <summary>
  /// Takes no index at all, so the handler's single ushort is the only place a configuration index
  /// appears in this command.
  /// </summary>
  private void SwigDirectorMethodgetConfiguration(IntPtr targetEntityID, IntPtr handler) {
      getConfiguration(new UniqueIdentifier(targetEntityID, true), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort>)new Handler_UniqueIdentifier_AemCommandStatus_DescriptorIndexNative(handler, false));
  }
  /// <summary>
  /// StreamFormat is the one proxy besides UniqueIdentifier constructed with true as its second
  /// argument. Per the ownership convention noted above, the managed wrapper is created as owner of
  /// that native value. The handler shares its type with getStreamInputFormat and returns a ushort
  /// stream index plus a StreamFormat.
  /// </summary>
  private void SwigDirectorMethodsetStreamInputFormat(IntPtr targetEntityID, ushort streamIndex, IntPtr streamFormat, IntPtr handler) {
      setStreamInputFormat(new UniqueIdentifier(targetEntityID, true), streamIndex, new la.avdecc.entity.model.StreamFormat(streamFormat, true), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.StreamFormat>)new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamFormatNative(handler, false));
  }
  /// <summary>
  /// Takes only the stream index. The format arrives through the handler, whose wrapper type
  /// matches the setter's.
  /// </summary>
  private void SwigDirectorMethodgetStreamInputFormat(IntPtr targetEntityID, ushort streamIndex, IntPtr handler) {
      getStreamInputFormat(new UniqueIdentifier(targetEntityID, true), streamIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.StreamFormat>)new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamFormatNative(handler, false));
  }
  /// <summary>
  /// Output-direction setter. It builds its StreamFormat with true, like the input setter.
  /// </summary>
  private void SwigDirectorMethodsetStreamOutputFormat(IntPtr targetEntityID, ushort streamIndex, IntPtr streamFormat, IntPtr handler) {
      setStreamOutputFormat(new UniqueIdentifier(targetEntityID, true), streamIndex, new la.avdecc.entity.model.StreamFormat(streamFormat, true), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.StreamFormat>)new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamFormatNative(handler, false));
  }
  /// <summary>
  /// Output-direction getter. It shares the handler type with every stream format command in this
  /// file.
  /// </summary>
  private void SwigDirectorMethodgetStreamOutputFormat(IntPtr targetEntityID, ushort streamIndex, IntPtr handler) {
      getStreamOutputFormat(new UniqueIdentifier(targetEntityID, true), streamIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.StreamFormat>)new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamFormatNative(handler, false));
  }
  /// <summary>
  /// The handler's Action has three ushorts after the status, then an AudioMappingVector. The
  /// wrapper's name lists StreamPortIndex, MapIndex and MapIndex, in that order. Only two of those
  /// indices are supplied by the caller here.
  /// </summary>
  private void SwigDirectorMethodgetStreamPortInputAudioMap(IntPtr targetEntityID, ushort streamPortIndex, ushort mapIndex, IntPtr handler) {
      getStreamPortInputAudioMap(new UniqueIdentifier(targetEntityID, true), streamPortIndex, mapIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ushort, AudioMappingVector>)new Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_MapIndex_MapIndex_AudioMappingsNative(handler, false));
  }
  /// <summary>
  /// Output counterpart of the audio map query. It uses the identical three-ushort handler type.
  /// </summary>
  private void SwigDirectorMethodgetStreamPortOutputAudioMap(IntPtr targetEntityID, ushort streamPortIndex, ushort mapIndex, IntPtr handler) {
      getStreamPortOutputAudioMap(new UniqueIdentifier(targetEntityID, true), streamPortIndex, mapIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ushort, AudioMappingVector>)new Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_MapIndex_MapIndex_AudioMappingsNative(handler, false));
  }
  /// <summary>
  /// The mappings pointer is wrapped with false, the same flag as the handler wrapper and unlike
  /// UniqueIdentifier. Under the convention above, the native side keeps ownership, so keeping this
  /// vector after the call returns relies on that native memory staying valid. The handler returns
  /// a stream port index and an AudioMappingVector.
  /// </summary>
  private void SwigDirectorMethodaddStreamPortInputAudioMappings(IntPtr targetEntityID, ushort streamPortIndex, IntPtr mappings, IntPtr handler) {
      addStreamPortInputAudioMappings(new UniqueIdentifier(targetEntityID, true), streamPortIndex, new AudioMappingVector(mappings, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AudioMappingVector>)new Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative(handler, false));
  }
  /// <summary>
  /// Same as the input add, with the same non-owning vector wrapper and the same handler type.
  /// </summary>
  private void SwigDirectorMethodaddStreamPortOutputAudioMappings(IntPtr targetEntityID, ushort streamPortIndex, IntPtr mappings, IntPtr handler) {
      addStreamPortOutputAudioMappings(new UniqueIdentifier(targetEntityID, true), streamPortIndex, new AudioMappingVector(mappings, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AudioMappingVector>)new Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative(handler, false));
  }
  /// <summary>
  /// Removal takes the same arguments and handler type as addition. Only the target managed method
  /// differs.
  /// </summary>
  private void SwigDirectorMethodremoveStreamPortInputAudioMappings(IntPtr targetEntityID, ushort streamPortIndex, IntPtr mappings, IntPtr handler) {
      removeStreamPortInputAudioMappings(new UniqueIdentifier(targetEntityID, true), streamPortIndex, new AudioMappingVector(mappings, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AudioMappingVector>)new Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative(handler, false));
  }
  /// <summary>
  /// Output-side removal. Its vector wrapper is non-owning like the other three mapping bridges.
  /// </summary>
  private void SwigDirectorMethodremoveStreamPortOutputAudioMappings(IntPtr targetEntityID, ushort streamPortIndex, IntPtr mappings, IntPtr handler) {
      removeStreamPortOutputAudioMappings(new UniqueIdentifier(targetEntityID, true), streamPortIndex, new AudioMappingVector(mappings, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AudioMappingVector>)new Handler_UniqueIdentifier_AemCommandStatus_StreamPortIndex_AudioMappingsNative(handler, false));
  }
  /// <summary>
  /// StreamInfo is wrapped with false, unlike StreamFormat in the format setters. The handler type
  /// is shared with getStreamInputInfo and delivers a ushort stream index and a StreamInfo.
  /// </summary>
  private void SwigDirectorMethodsetStreamInputInfo(IntPtr targetEntityID, ushort streamIndex, IntPtr info, IntPtr handler) {
      setStreamInputInfo(new UniqueIdentifier(targetEntityID, true), streamIndex, new la.avdecc.entity.model.StreamInfo(info, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.StreamInfo>)new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfoNative(handler, false));
  }
  /// <summary>
  /// Output-direction info setter. It uses the same non-owning StreamInfo wrapper and the same
  /// handler type as the input setter.
  /// </summary>
  private void SwigDirectorMethodsetStreamOutputInfo(IntPtr targetEntityID, ushort streamIndex, IntPtr info, IntPtr handler) {
      setStreamOutputInfo(new UniqueIdentifier(targetEntityID, true), streamIndex, new la.avdecc.entity.model.StreamInfo(info, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.StreamInfo>)new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfoNative(handler, false));
  }
  /// <summary>
  /// Passes only the stream index. The StreamInfo comes back solely through the handler.
  /// </summary>
  private void SwigDirectorMethodgetStreamInputInfo(IntPtr targetEntityID, ushort streamIndex, IntPtr handler) {
      getStreamInputInfo(new UniqueIdentifier(targetEntityID, true), streamIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.StreamInfo>)new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfoNative(handler, false));
  }
  /// <summary>
  /// Output-direction info getter. It shares its wrapper type with all four stream info bridges.
  /// </summary>
  private void SwigDirectorMethodgetStreamOutputInfo(IntPtr targetEntityID, ushort streamIndex, IntPtr handler) {
      getStreamOutputInfo(new UniqueIdentifier(targetEntityID, true), streamIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.StreamInfo>)new Handler_UniqueIdentifier_AemCommandStatus_StreamIndex_StreamInfoNative(handler, false));
  }
  /// <summary>
  /// The name pointer becomes an AvdeccFixedString built with false. The handler's Action carries
  /// only that string after the status, with no index, and the same wrapper type serves entity and
  /// group names alike.
  /// </summary>
  private void SwigDirectorMethodsetEntityName(IntPtr targetEntityID, IntPtr entityName, IntPtr handler) {
      setEntityName(new UniqueIdentifier(targetEntityID, true), new la.avdecc.entity.model.AvdeccFixedString(entityName, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, la.avdecc.entity.model.AvdeccFixedString>)new Handler_UniqueIdentifier_AemCommandStatus_AvdeccFixedStringNative(handler, false));
  }
  /// <summary>
  /// Takes only the target. The name is delivered through the handler's AvdeccFixedString.
  /// </summary>
  private void SwigDirectorMethodgetEntityName(IntPtr targetEntityID, IntPtr handler) {
      getEntityName(new UniqueIdentifier(targetEntityID, true), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, la.avdecc.entity.model.AvdeccFixedString>)new Handler_UniqueIdentifier_AemCommandStatus_AvdeccFixedStringNative(handler, false));
  }
  /// <summary>
  /// Identical shape to setEntityName, with a non-owning AvdeccFixedString. Only the forwarded
  /// method differs.
  /// </summary>
  private void SwigDirectorMethodsetEntityGroupName(IntPtr targetEntityID, IntPtr entityGroupName, IntPtr handler) {
      setEntityGroupName(new UniqueIdentifier(targetEntityID, true), new la.avdecc.entity.model.AvdeccFixedString(entityGroupName, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, la.avdecc.entity.model.AvdeccFixedString>)new Handler_UniqueIdentifier_AemCommandStatus_AvdeccFixedStringNative(handler, false));
  }
  /// <summary>
  /// Group name getter. It reuses the entity name handler type.
  /// </summary>
  private void SwigDirectorMethodgetEntityGroupName(IntPtr targetEntityID, IntPtr handler) {
      getEntityGroupName(new UniqueIdentifier(targetEntityID, true), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, la.avdecc.entity.model.AvdeccFixedString>)new Handler_UniqueIdentifier_AemCommandStatus_AvdeccFixedStringNative(handler, false));
  }
  /// <summary>
  /// Adds one index: the handler's Action holds a ushort configuration index before the
  /// AvdeccFixedString. This wrapper type is shared only with getConfigurationName.
  /// </summary>
  private void SwigDirectorMethodsetConfigurationName(IntPtr targetEntityID, ushort configurationIndex, IntPtr configurationName, IntPtr handler) {
      setConfigurationName(new UniqueIdentifier(targetEntityID, true), configurationIndex, new la.avdecc.entity.model.AvdeccFixedString(configurationName, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.AvdeccFixedString>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_AvdeccFixedStringNative(handler, false));
  }
  /// <summary>
  /// Passes only the configuration index. The name arrives through the handler.
  /// </summary>
  private void SwigDirectorMethodgetConfigurationName(IntPtr targetEntityID, ushort configurationIndex, IntPtr handler) {
      getConfigurationName(new UniqueIdentifier(targetEntityID, true), configurationIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, la.avdecc.entity.model.AvdeccFixedString>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_AvdeccFixedStringNative(handler, false));
  }
  /// <summary>
  /// The handler wrapper here is the generic ConfigurationIndex_DescriptorIndex one, shared with
  /// the stream input and output name bridges. Its second ushort is the audio unit index in this
  /// method and the stream index in those methods.
  /// </summary>
  private void SwigDirectorMethodsetAudioUnitName(IntPtr targetEntityID, ushort configurationIndex, ushort audioUnitIndex, IntPtr audioUnitName, IntPtr handler) {
      setAudioUnitName(new UniqueIdentifier(targetEntityID, true), configurationIndex, audioUnitIndex, new la.avdecc.entity.model.AvdeccFixedString(audioUnitName, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.AvdeccFixedString>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_DescriptorIndex_AvdeccFixedStringNative(handler, false));
  }
  /// <summary>
  /// Getter counterpart. It forwards both indices unchanged and reuses the two-index name handler.
  /// </summary>
  private void SwigDirectorMethodgetAudioUnitName(IntPtr targetEntityID, ushort configurationIndex, ushort audioUnitIndex, IntPtr handler) {
      getAudioUnitName(new UniqueIdentifier(targetEntityID, true), configurationIndex, audioUnitIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.AvdeccFixedString>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_DescriptorIndex_AvdeccFixedStringNative(handler, false));
  }
  /// <summary>
  /// Same shape as the audio unit name setter. The second ushort is streamIndex, and the name is
  /// wrapped non-owning with false.
  /// </summary>
  private void SwigDirectorMethodsetStreamInputName(IntPtr targetEntityID, ushort configurationIndex, ushort streamIndex, IntPtr streamInputName, IntPtr handler) {
      setStreamInputName(new UniqueIdentifier(targetEntityID, true), configurationIndex, streamIndex, new la.avdecc.entity.model.AvdeccFixedString(streamInputName, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.AvdeccFixedString>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_DescriptorIndex_AvdeccFixedStringNative(handler, false));
  }
  /// <summary>
  /// Takes the configuration and stream index only. The name comes back through the shared
  /// two-index handler.
  /// </summary>
  private void SwigDirectorMethodgetStreamInputName(IntPtr targetEntityID, ushort configurationIndex, ushort streamIndex, IntPtr handler) {
      getStreamInputName(new UniqueIdentifier(targetEntityID, true), configurationIndex, streamIndex, (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.AvdeccFixedString>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_DescriptorIndex_AvdeccFixedStringNative(handler, false));
  }
  /// <summary>
  /// Output-direction name setter. Its arguments and handler type are identical to the stream input
  /// name setter.
  /// </summary>
  private void SwigDirectorMethodsetStreamOutputName(IntPtr targetEntityID, ushort configurationIndex, ushort streamIndex, IntPtr streamOutputName, IntPtr handler) {
      setStreamOutputName(new UniqueIdentifier(targetEntityID, true), configurationIndex, streamIndex, new la.avdecc.entity.model.AvdeccFixedString(streamOutputName, false), (Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, la.avdecc.entity.model.AvdeccFixedString>)new Handler_UniqueIdentifier_AemCommandStatus_ConfigurationIndex_DescriptorIndex_AvdeccFixedStringNative(handler, false));
  }
}
}
