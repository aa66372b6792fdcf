/*
 * Answers AVDECC controller commands locally: each override builds its answer from its own
 * arguments and fixed values and passes it straight to the caller's handler. The only outside
 * party is the delegate given at construction. Six commands pass the target's value to it and
 * relay the status it returns: lock, set configuration, and the entity, stream input, stream
 * output and audio cluster names. ControllerEID is the only settable state, and only the lock
 * answer reads it. Commands need no particular order, because none of them reads anything another
 * one wrote.
 */
using System;
using la.avdecc;
using la.avdecc.entity;
using la.avdecc.entity.model;
using la.avdecc.entity.controller;

namespace DrasaZa {
    /// <summary>
    /// Answers every controller command synchronously on the caller's thread: each method calls its
    /// handler exactly once before returning. Lock, configuration, entity name, stream input and output names and audio
    /// cluster names take their status from the delegate. Other setters report Success and echo the
    /// request without storing it. Getters and reads report NotImplemented with a
    /// default-constructed value.
    /// </summary>
    public class LaVirtualControllerInterface : Interface
    {
        /// <summary>
        /// Set once in the constructor and read by six commands: lockEntity, setConfiguration,
        /// setEntityName, setStreamInputName, setStreamOutputName and setAudioClusterName. Each
        /// passes targetEntityID.getValue() rather than the UniqueIdentifier itself, so the
        /// delegate works with the raw value. The constructor does not check for null, so a null
        /// delegate fails only when one of those six commands runs.
        /// </summary>
        private readonly ControllerServiceModel.IVirtualControllerInterfaceDelegate _virtualControllerInterfaceDelegate;
        /// <summary>
        /// Reported as the locking entity in lockEntity's answer and nowhere else. It starts as a
        /// default-constructed UniqueIdentifier. Setting it changes what later lock answers report,
        /// while acquire, release and unlock keep reporting the null identifier.
        /// </summary>
        public UniqueIdentifier ControllerEID { get; set; } = new UniqueIdentifier();

        /// <summary>
        /// Only stores the delegate, so the instance is ready once construction returns. Commands
        /// that never consult the delegate work even if it is null.
        /// </summary>
        public LaVirtualControllerInterface(ControllerServiceModel.IVirtualControllerInterfaceDelegate virtualControllerInterfaceDelegate)
        {
            _virtualControllerInterfaceDelegate = virtualControllerInterfaceDelegate;
        }
        /// <summary>
        /// Acquisition is refused with NotSupported. The owning-entity slot carries the null
        /// identifier, and the descriptor type and index are echoed so the handler can match the
        /// answer to its request. isPersistent is not read.
        /// </summary>
        public override void acquireEntity(UniqueIdentifier targetEntityID, bool isPersistent, DescriptorType descriptorType, ushort descriptorIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier, DescriptorType, ushort> handler)
        {
            // invoke directly.
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotSupported, 
                UniqueIdentifier.getNullUniqueIdentifier(), descriptorType, descriptorIndex);
        }

        /// <summary>
        /// Mirrors acquireEntity: NotSupported, the null identifier as owner, and the descriptor
        /// type and index passed back unchanged.
        /// </summary>
        public override void releaseEntity(UniqueIdentifier targetEntityID, DescriptorType descriptorType, ushort descriptorIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier, DescriptorType, ushort> handler)
        {
            // invoke directly.
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotSupported, 
                UniqueIdentifier.getNullUniqueIdentifier(), descriptorType, descriptorIndex);
        }

        /// <summary>
        /// The status comes from the delegate's LockEntity for the target's value. Because that
        /// call is an argument expression, it runs before the handler is entered. ControllerEID is
        /// reported as the locking entity whatever the delegate returns, so a failed lock still
        /// shows this controller's identifier. Example: with ControllerEID set to X and the
        /// delegate returning Success, the handler gets (this, target, Success, X, descriptorType,
        /// descriptorIndex).
        /// </summary>
        public override void lockEntity(UniqueIdentifier targetEntityID, DescriptorType descriptorType, ushort descriptorIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier, DescriptorType, ushort> handler)
        {
            handler(this, targetEntityID, _virtualControllerInterfaceDelegate.LockEntity(targetEntityID.getValue()),
                ControllerEID, descriptorType, descriptorIndex);
        }

        /// <summary>
        /// Unlike lockEntity, unlocking never consults the delegate. It always reports Success with
        /// the null identifier in the locking-entity slot, so the delegate is never told about an
        /// unlock.
        /// </summary>
        public override void unlockEntity(UniqueIdentifier targetEntityID, DescriptorType descriptorType, ushort descriptorIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier, DescriptorType, ushort> handler)
        {
            // The try block wraps only the handler call, so any exception the handler throws is
            // swallowed here and never reaches the caller. Every other command lets a handler
            // exception propagate.
            try
            {
                handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, UniqueIdentifier.getNullUniqueIdentifier(),
                    descriptorType, descriptorIndex);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Every target is reported available with Success; the identifier is not checked against
        /// anything.
        /// </summary>
        public override void queryEntityAvailable(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success);
        }

        /// <summary>
        /// Reports NotImplemented, while queryEntityAvailable reports Success for the same
        /// identifier. A caller sees the entity as available but gets no answer about a controller.
        /// </summary>
        public override void queryControllerAvailable(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented);
        }

        /// <summary>
        /// Nothing about the target is stored, and no method in this class sends notifications, so
        /// Success here changes nothing that follows.
        /// </summary>
        public override void registerUnsolicitedNotifications(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus> handler)
        {
            // do nothing as this end is closed end and every operation is by user control.
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success);
        }

        /// <summary>
        /// Like registerUnsolicitedNotifications, Success is reported to the handler even though
        /// nothing is unregistered.
        /// </summary>
        public override void unregisterUnsolicitedNotifications(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus> handler)
        {
            // do nothing as this end is closed end and every operation is by user control.
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success);
        }

        /// <summary>
        /// The answer's descriptor holds only default values, so a handler must check the status
        /// before using any field. Every descriptor read below shares this shape.
        /// </summary>
        public override void readEntityDescriptor(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, EntityDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, new EntityDescriptor());
        }

        /// <summary>
        /// The configuration index is echoed unchanged, so a caller that matches answers by index
        /// gets back exactly what it asked for, even though nothing was read.
        /// </summary>
        public override void readConfigurationDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ConfigurationDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, new ConfigurationDescriptor());
        }

        /// <summary>
        /// Both indices are echoed in request order, configuration first and then audio unit. The
        /// same order holds for every two-index read and name getter below.
        /// </summary>
        public override void readAudioUnitDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort audioUnitIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AudioUnitDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, audioUnitIndex, new AudioUnitDescriptor());
        }

        /// <summary>
        /// Stream input and output reads share StreamDescriptor as their result type. Each call
        /// builds its own new instance, so a handler that keeps or changes one does not affect
        /// later answers.
        /// </summary>
        public override void readStreamInputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, StreamDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, streamIndex, new StreamDescriptor());
        }

        /// <summary>
        /// Same as the input variant; only the choice of override carries the direction, and
        /// nothing in the answer does.
        /// </summary>
        public override void readStreamOutputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, StreamDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, streamIndex, new StreamDescriptor());
        }

        /// <summary>
        /// Sits among the descriptor reads but is a name getter: NotImplemented, a
        /// default-constructed fixed string and the jack index echoed. setJackInputName reports
        /// Success without storing anything, so a get after a set still returns no name.
        /// </summary>
        public override void getJackInputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, jackIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// Output counterpart of getJackInputName, echoing configurationIndex and jackIndex the
        /// same way.
        /// </summary>
        public override void getJackOutputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, jackIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// getAvbInfo and getAsPath also report NotImplemented for an AVB interface, so this class
        /// offers no AVB interface data from any command.
        /// </summary>
        public override void readAvbInterfaceDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort avbInterfaceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvbInterfaceDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, avbInterfaceIndex, new AvbInterfaceDescriptor());
        }

        /// <summary>
        /// setClockSource reports Success, but neither this read nor getClockSource can return the
        /// chosen source.
        /// </summary>
        public override void readClockSourceDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clockSourceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ClockSourceDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, clockSourceIndex, new ClockSourceDescriptor());
        }

        /// <summary>
        /// startOperation also reports NotImplemented, so on memory objects only
        /// setMemoryObjectLength succeeds, and it only echoes the length.
        /// </summary>
        public override void readMemoryObjectDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort memoryObjectIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, MemoryObjectDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, memoryObjectIndex, new MemoryObjectDescriptor());
        }

        /// <summary>
        /// Locale reads answer NotImplemented with both indices echoed.
        /// </summary>
        public override void readLocaleDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort localeIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, LocaleDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, localeIndex, new LocaleDescriptor());
        }

        /// <summary>
        /// No strings are served, and no method here reads back the names the delegate-backed
        /// setters pass on.
        /// </summary>
        public override void readStringsDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort stringsIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, StringsDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, stringsIndex, new StringsDescriptor());
        }

        /// <summary>
        /// The stream port mapping add and remove commands report Success, but neither this read
        /// nor getStreamPortInputAudioMap can confirm any mapping.
        /// </summary>
        public override void readStreamPortInputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamPortIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, StreamPortDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, streamPortIndex, new StreamPortDescriptor());
        }

        /// <summary>
        /// Output counterpart; streamPortIndex is echoed in the second index slot.
        /// </summary>
        public override void readStreamPortOutputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamPortIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, StreamPortDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, streamPortIndex, new StreamPortDescriptor());
        }

        /// <summary>
        /// External port input reads answer NotImplemented with both indices echoed.
        /// </summary>
        public override void readExternalPortInputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort externalPortIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ExternalPortDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, externalPortIndex, new ExternalPortDescriptor());
        }

        /// <summary>
        /// Same answer for external port outputs.
        /// </summary>
        public override void readExternalPortOutputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort externalPortIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ExternalPortDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, externalPortIndex, new ExternalPortDescriptor());
        }

        /// <summary>
        /// Internal port input reads answer the same way as the external ones.
        /// </summary>
        public override void readInternalPortInputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort internalPortIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, InternalPortDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, internalPortIndex, new InternalPortDescriptor());
        }

        /// <summary>
        /// Internal port output reads have the same shape.
        /// </summary>
        public override void readInternalPortOutputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort internalPortIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, InternalPortDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, internalPortIndex, new InternalPortDescriptor());
        }

        /// <summary>
        /// setAudioClusterName forwards names to the delegate, but this read and
        /// getAudioClusterName cannot show the result.
        /// </summary>
        public override void readAudioClusterDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clusterIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AudioClusterDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, clusterIndex, new AudioClusterDescriptor());
        }

        /// <summary>
        /// Audio map reads answer NotImplemented with mapIndex echoed beside the configuration
        /// index.
        /// </summary>
        public override void readAudioMapDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort mapIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AudioMapDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, mapIndex, new AudioMapDescriptor());
        }

        /// <summary>
        /// Together with getControlValues, this leaves the class with no command that reports
        /// control state.
        /// </summary>
        public override void readControlDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort controlIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ControlDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, controlIndex, new ControlDescriptor());
        }

        /// <summary>
        /// Clock domain reads are not served. setClockSource and the clock domain counter query
        /// accept any clock domain index without checking it.
        /// </summary>
        public override void readClockDomainDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clockDomainIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ClockDomainDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, clockDomainIndex, new ClockDomainDescriptor());
        }

        /// <summary>
        /// The delegate decides the status from the target's value and the requested index, and the
        /// index is echoed whatever that status is. Example: if SetConfiguration(value, 2) returns
        /// a failure, the handler still gets configurationIndex 2, so it must read the status
        /// rather than trust the echoed index.
        /// </summary>
        public override void setConfiguration(UniqueIdentifier targetEntityID, ushort configurationIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler)
        {
            handler(this,
                targetEntityID,
                _virtualControllerInterfaceDelegate.SetConfiguration(targetEntityID.getValue(), configurationIndex),
                configurationIndex);
        }

        /// <summary>
        /// Always reports configuration 0 with NotImplemented, whatever setConfiguration last
        /// passed to the delegate. The class keeps no record of the current configuration.
        /// </summary>
        public override void getConfiguration(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, 0);
        }

        /// <summary>
        /// Success with the requested format echoed. The format is not stored, so
        /// getStreamInputFormat never returns it.
        /// </summary>
        public override void setStreamInputFormat(UniqueIdentifier targetEntityID, ushort streamIndex, StreamFormat streamFormat, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamFormat> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamIndex, streamFormat);
        }

        /// <summary>
        /// Answers with StreamFormat.getNullStreamFormat() instead of a constructed object, just as
        /// the sampling rate getters use getNullSamplingRate.
        /// </summary>
        public override void getStreamInputFormat(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamFormat> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, streamIndex, StreamFormat.getNullStreamFormat());
        }

        /// <summary>
        /// Output counterpart of setStreamInputFormat; it only echoes.
        /// </summary>
        public override void setStreamOutputFormat(UniqueIdentifier targetEntityID, ushort streamIndex, StreamFormat streamFormat, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamFormat> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamIndex, streamFormat);
        }

        /// <summary>
        /// Null stream format with NotImplemented and streamIndex echoed.
        /// </summary>
        public override void getStreamOutputFormat(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamFormat> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, streamIndex, StreamFormat.getNullStreamFormat());
        }

        /// <summary>
        /// The ushort between streamPortIndex and mapIndex is fixed at 0, and the mapping vector is
        /// new. The answer carries no mappings even after addStreamPortInputAudioMappings reported
        /// Success.
        /// </summary>
        public override void getStreamPortInputAudioMap(UniqueIdentifier targetEntityID, ushort streamPortIndex, ushort mapIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ushort, AudioMappingVector> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, streamPortIndex, 0, mapIndex, new AudioMappingVector());
        }

        /// <summary>
        /// Output counterpart, with the same 0 in the middle ushort and a new mapping vector.
        /// </summary>
        public override void getStreamPortOutputAudioMap(UniqueIdentifier targetEntityID, ushort streamPortIndex, ushort mapIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ushort, AudioMappingVector> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, streamPortIndex, 0, mapIndex, new AudioMappingVector());
        }

        /// <summary>
        /// Success with the given mappings passed straight back. Nothing is added to any map, so
        /// getStreamPortInputAudioMap still reports none afterwards.
        /// </summary>
        public override void addStreamPortInputAudioMappings(UniqueIdentifier targetEntityID, ushort streamPortIndex, AudioMappingVector mappings, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AudioMappingVector> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamPortIndex, mappings);
        }

        /// <summary>
        /// Output counterpart of the add; it only echoes.
        /// </summary>
        public override void addStreamPortOutputAudioMappings(UniqueIdentifier targetEntityID, ushort streamPortIndex, AudioMappingVector mappings, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AudioMappingVector> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamPortIndex, mappings);
        }

        /// <summary>
        /// Removal reports Success even for mappings that were never added, since no map exists to
        /// check against.
        /// </summary>
        public override void removeStreamPortInputAudioMappings(UniqueIdentifier targetEntityID, ushort streamPortIndex, AudioMappingVector mappings, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AudioMappingVector> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamPortIndex, mappings);
        }

        /// <summary>
        /// Output counterpart of the removal; it only echoes.
        /// </summary>
        public override void removeStreamPortOutputAudioMappings(UniqueIdentifier targetEntityID, ushort streamPortIndex, AudioMappingVector mappings, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AudioMappingVector> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamPortIndex, mappings);
        }

        /// <summary>
        /// Jack input reads answer NotImplemented with a new JackDescriptor.
        /// </summary>
        public override void readJackInputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, JackDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, jackIndex, new JackDescriptor());
        }

        /// <summary>
        /// Jack output reads have the same shape.
        /// </summary>
        public override void readJackOutputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, JackDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, jackIndex, new JackDescriptor());
        }

        /// <summary>
        /// setTimingName below only echoes, so nothing about timing is kept for this read to
        /// return.
        /// </summary>
        public override void readTimingDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort timingIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, TimingDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, timingIndex, new TimingDescriptor());
        }

        /// <summary>
        /// PTP instance reads are not served; both indices are echoed.
        /// </summary>
        public override void readPtpInstanceDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort ptpInstanceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, PtpInstanceDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, ptpInstanceIndex, new PtpInstanceDescriptor());
        }

        /// <summary>
        /// PTP port reads are not served; both indices are echoed.
        /// </summary>
        public override void readPtpPortDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort ptpPortIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, PtpPortDescriptor> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, ptpPortIndex, new PtpPortDescriptor());
        }

        /// <summary>
        /// Success with the StreamInfo echoed. getStreamInputInfo still answers with a new
        /// StreamInfo and NotImplemented afterwards.
        /// </summary>
        public override void setStreamInputInfo(UniqueIdentifier targetEntityID, ushort streamIndex, StreamInfo info, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamInfo> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamIndex, info);
        }

        /// <summary>
        /// Output counterpart; it only echoes.
        /// </summary>
        public override void setStreamOutputInfo(UniqueIdentifier targetEntityID, ushort streamIndex, StreamInfo info, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamInfo> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamIndex, info);
        }

        /// <summary>
        /// NotImplemented with a new StreamInfo and streamIndex echoed.
        /// </summary>
        public override void getStreamInputInfo(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamInfo> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, streamIndex, new StreamInfo());
        }

        /// <summary>
        /// Output counterpart of getStreamInputInfo.
        /// </summary>
        public override void getStreamOutputInfo(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamInfo> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, streamIndex, new StreamInfo());
        }

        /// <summary>
        /// The fixed string goes to the delegate's SetDeviceName as str(), while the handler gets
        /// the original AvdeccFixedString back. The status is wholly the delegate's, so a rejected
        /// name is still echoed beside the failure status.
        /// </summary>
        public override void setEntityName(UniqueIdentifier targetEntityID, AvdeccFixedString entityName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID,
                _virtualControllerInterfaceDelegate.SetDeviceName(targetEntityID.getValue(), entityName.str()),
                entityName);
        }

        /// <summary>
        /// No name is read back, not even one the delegate accepted through setEntityName.
        /// </summary>
        public override void getEntityName(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, new AvdeccFixedString());
        }

        /// <summary>
        /// Unlike entity names, group names never reach the delegate: Success is reported and the
        /// name is echoed.
        /// </summary>
        public override void setEntityGroupName(UniqueIdentifier targetEntityID, AvdeccFixedString entityGroupName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, entityGroupName);
        }

        /// <summary>
        /// NotImplemented with a default-constructed fixed string.
        /// </summary>
        public override void getEntityGroupName(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, new AvdeccFixedString());
        }

        /// <summary>
        /// Configuration names are echoed with Success and never forwarded, although
        /// setConfiguration itself goes through the delegate.
        /// </summary>
        public override void setConfigurationName(UniqueIdentifier targetEntityID, ushort configurationIndex, AvdeccFixedString configurationName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, configurationName);
        }

        /// <summary>
        /// NotImplemented with configurationIndex echoed.
        /// </summary>
        public override void getConfigurationName(UniqueIdentifier targetEntityID, ushort configurationIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// Audio unit names are only echoed, with both indices passed back.
        /// </summary>
        public override void setAudioUnitName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort audioUnitIndex, AvdeccFixedString audioUnitName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, audioUnitIndex, audioUnitName);
        }

        /// <summary>
        /// NotImplemented for audio unit names; both indices are echoed.
        /// </summary>
        public override void getAudioUnitName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort audioUnitIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, audioUnitIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// The delegate gets the target's value, the stream index and the name as a string, but not
        /// configurationIndex, which is only echoed. Example: a request for configuration 1 and
        /// stream 3 reaches the delegate as (value, 3, name), and the handler gets 1 and 3 back
        /// with the delegate's status.
        /// </summary>
        public override void setStreamInputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, AvdeccFixedString streamInputName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, 
                _virtualControllerInterfaceDelegate.SetStreamInputName(targetEntityID.getValue(), streamIndex,
                    streamInputName.str()),
                    configurationIndex, 
                    streamIndex,
                    streamInputName);
        }

        /// <summary>
        /// NotImplemented; names forwarded through setStreamInputName are not read back.
        /// </summary>
        public override void getStreamInputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, streamIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// Forwards like setStreamInputName, but to SetStreamOutputName; configurationIndex is
        /// echoed without reaching the delegate.
        /// </summary>
        public override void setStreamOutputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, AvdeccFixedString streamOutputName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, 
                _virtualControllerInterfaceDelegate.SetStreamOutputName(targetEntityID.getValue(), streamIndex,
                    streamOutputName.str()),
                configurationIndex, 
                streamIndex, 
                streamOutputName);
        }

        /// <summary>
        /// NotImplemented for stream output names, with both indices echoed.
        /// </summary>
        public override void getStreamOutputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, streamIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// Jack input names never reach the delegate; Success is reported and the name echoed.
        /// </summary>
        public override void setJackInputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, AvdeccFixedString jackInputName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, jackIndex, jackInputName);
        }

        /// <summary>
        /// Jack output names are only echoed.
        /// </summary>
        public override void setJackOutputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, AvdeccFixedString jackOutputName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, jackIndex, jackOutputName);
        }

        /// <summary>
        /// AVB interface names are only echoed.
        /// </summary>
        public override void setAvbInterfaceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort avbInterfaceIndex, AvdeccFixedString avbInterfaceName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, avbInterfaceIndex, avbInterfaceName);
        }

        /// <summary>
        /// NotImplemented for AVB interface names.
        /// </summary>
        public override void getAvbInterfaceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort avbInterfaceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, avbInterfaceIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// Clock source names are only echoed.
        /// </summary>
        public override void setClockSourceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clockSourceIndex, AvdeccFixedString clockSourceName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, clockSourceIndex, clockSourceName);
        }

        /// <summary>
        /// NotImplemented for clock source names.
        /// </summary>
        public override void getClockSourceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clockSourceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, clockSourceIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// Memory object names are only echoed.
        /// </summary>
        public override void setMemoryObjectName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort memoryObjectIndex, AvdeccFixedString memoryObjectName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, memoryObjectIndex, memoryObjectName);
        }

        /// <summary>
        /// NotImplemented for memory object names.
        /// </summary>
        public override void getMemoryObjectName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort memoryObjectIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, memoryObjectIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// Audio cluster names go to the delegate with audioClusterIndex and the string form. As in
        /// the stream name setters, configurationIndex is only echoed and the status is wholly the
        /// delegate's.
        /// </summary>
        public override void setAudioClusterName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort audioClusterIndex, AvdeccFixedString audioClusterName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, _virtualControllerInterfaceDelegate.SetAudioClusterName(targetEntityID.getValue(), audioClusterIndex, audioClusterName.str()), configurationIndex, audioClusterIndex, audioClusterName);
        }

        /// <summary>
        /// NotImplemented; a name accepted by setAudioClusterName is not returned.
        /// </summary>
        public override void getAudioClusterName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort audioClusterIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, audioClusterIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// Control names are only echoed.
        /// </summary>
        public override void setControlName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort controlIndex, AvdeccFixedString controlName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, controlIndex, controlName);
        }

        /// <summary>
        /// NotImplemented for control names.
        /// </summary>
        public override void getControlName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort controlIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, controlIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// Clock domain names are only echoed.
        /// </summary>
        public override void setClockDomainName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clockDomainIndex, AvdeccFixedString clockDomainName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, clockDomainIndex, clockDomainName);
        }

        /// <summary>
        /// NotImplemented for clock domain names.
        /// </summary>
        public override void getClockDomainName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clockDomainIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, clockDomainIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// Timing names are only echoed.
        /// </summary>
        public override void setTimingName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort timingIndex, AvdeccFixedString timingName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, timingIndex, timingName);
        }

        /// <summary>
        /// NotImplemented for timing names.
        /// </summary>
        public override void getTimingName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort timingIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, timingIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// PTP instance names are only echoed.
        /// </summary>
        public override void setPtpInstanceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort ptpInstanceIndex, AvdeccFixedString ptpInstanceName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, ptpInstanceIndex, ptpInstanceName);
        }

        /// <summary>
        /// NotImplemented for PTP instance names.
        /// </summary>
        public override void getPtpInstanceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort ptpInstanceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, ptpInstanceIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// PTP port names are only echoed.
        /// </summary>
        public override void setPtpPortName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort ptpPortIndex, AvdeccFixedString ptpPortName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, ptpPortIndex, ptpPortName);
        }

        /// <summary>
        /// NotImplemented for PTP port names.
        /// </summary>
        public override void getPtpPortName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort ptpPortIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, ptpPortIndex, new AvdeccFixedString());
        }

        /// <summary>
        /// Success with associationID echoed. getAssociation still reports the null identifier
        /// afterwards.
        /// </summary>
        public override void setAssociation(UniqueIdentifier targetEntityID, UniqueIdentifier associationID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, associationID);
        }

        /// <summary>
        /// Uses the same null identifier that acquire, release and unlock put in their entity slot.
        /// </summary>
        public override void getAssociation(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, UniqueIdentifier.getNullUniqueIdentifier());
        }

        /// <summary>
        /// The sampling rate is echoed with Success and not applied anywhere.
        /// </summary>
        public override void setAudioUnitSamplingRate(UniqueIdentifier targetEntityID, ushort audioUnitIndex, SamplingRate samplingRate, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, audioUnitIndex, samplingRate);
        }

        /// <summary>
        /// Uses getNullSamplingRate rather than a constructed value; audioUnitIndex is echoed.
        /// </summary>
        public override void getAudioUnitSamplingRate(UniqueIdentifier targetEntityID, ushort audioUnitIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, audioUnitIndex, SamplingRate.getNullSamplingRate());
        }

        /// <summary>
        /// Video cluster sampling rates are only echoed.
        /// </summary>
        public override void setVideoClusterSamplingRate(UniqueIdentifier targetEntityID, ushort videoClusterIndex, SamplingRate samplingRate, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, videoClusterIndex, samplingRate);
        }

        /// <summary>
        /// Null sampling rate with NotImplemented and the video cluster index echoed.
        /// </summary>
        public override void getVideoClusterSamplingRate(UniqueIdentifier targetEntityID, ushort videoClusterIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, videoClusterIndex, SamplingRate.getNullSamplingRate());
        }

        /// <summary>
        /// Sensor cluster sampling rates are only echoed.
        /// </summary>
        public override void setSensorClusterSamplingRate(UniqueIdentifier targetEntityID, ushort sensorClusterIndex, SamplingRate samplingRate, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, sensorClusterIndex, samplingRate);
        }

        /// <summary>
        /// Null sampling rate with NotImplemented and the sensor cluster index echoed.
        /// </summary>
        public override void getSensorClusterSamplingRate(UniqueIdentifier targetEntityID, ushort sensorClusterIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, sensorClusterIndex, SamplingRate.getNullSamplingRate());
        }

        /// <summary>
        /// Success echoing both indices. getClockSource still reports source 0 afterwards.
        /// </summary>
        public override void setClockSource(UniqueIdentifier targetEntityID, ushort clockDomainIndex, ushort clockSourceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, clockDomainIndex, clockSourceIndex);
        }

        /// <summary>
        /// clockDomainIndex is echoed, but the source index is fixed at 0, so a handler must check
        /// for NotImplemented before taking 0 as a real selection.
        /// </summary>
        public override void getClockSource(UniqueIdentifier targetEntityID, ushort clockDomainIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, clockDomainIndex, 0);
        }

        /// <summary>
        /// Success with a new MemoryBuffer in the result slot. controlValues is neither read nor
        /// echoed, so the handler never sees the values it sent.
        /// </summary>
        public override void setControlValues(UniqueIdentifier targetEntityID, ushort controlIndex, ControlValues controlValues, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, MemoryBuffer> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, controlIndex, new MemoryBuffer());
        }

        /// <summary>
        /// NotImplemented with a new MemoryBuffer and controlIndex echoed.
        /// </summary>
        public override void getControlValues(UniqueIdentifier targetEntityID, ushort controlIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, MemoryBuffer> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, controlIndex,
                new MemoryBuffer());
        }

        /// <summary>
        /// The start and stop commands all report Success and echo streamIndex. No running state is
        /// kept, so starting twice or stopping a stream that never started also succeeds.
        /// </summary>
        public override void startStreamInput(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamIndex);
        }

        /// <summary>
        /// Output counterpart of startStreamInput.
        /// </summary>
        public override void startStreamOutput(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamIndex);
        }

        /// <summary>
        /// Stops always succeed, whatever was started before.
        /// </summary>
        public override void stopStreamInput(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamIndex);
        }

        /// <summary>
        /// Output counterpart of stopStreamInput.
        /// </summary>
        public override void stopStreamOutput(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamIndex);
        }

        /// <summary>
        /// NotImplemented with a new AvbInfo and avbInterfaceIndex echoed.
        /// </summary>
        public override void getAvbInfo(UniqueIdentifier targetEntityID, ushort avbInterfaceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AvbInfo> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, avbInterfaceIndex, new AvbInfo());
        }

        /// <summary>
        /// NotImplemented with a new AsPath and avbInterfaceIndex echoed.
        /// </summary>
        public override void getAsPath(UniqueIdentifier targetEntityID, ushort avbInterfaceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AsPath> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, avbInterfaceIndex, new AsPath());
        }

        /// <summary>
        /// Returns default-constructed valid flags and a new counter array, so a handler must check
        /// the status before reading either.
        /// </summary>
        public override void getEntityCounters(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, EntityCounterValidFlags, DescriptorCounterArray> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, new EntityCounterValidFlags(), new DescriptorCounterArray());
        }

        /// <summary>
        /// Unlike the other counter queries, the index slot carries 0 instead of avbInterfaceIndex.
        /// Example: asking for interface 2 gives 0 back.
        /// </summary>
        public override void getAvbInterfaceCounters(UniqueIdentifier targetEntityID, ushort avbInterfaceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AvbInterfaceCounterValidFlags, DescriptorCounterArray> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, 0, new AvbInterfaceCounterValidFlags(), new DescriptorCounterArray());
        }

        /// <summary>
        /// Echoes clockDomainIndex with default flags and a new counter array.
        /// </summary>
        public override void getClockDomainCounters(UniqueIdentifier targetEntityID, ushort clockDomainIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ClockDomainCounterValidFlags, DescriptorCounterArray> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, clockDomainIndex, new ClockDomainCounterValidFlags(), new DescriptorCounterArray());
        }

        /// <summary>
        /// Echoes streamIndex with default flags and a new counter array.
        /// </summary>
        public override void getStreamInputCounters(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamInputCounterValidFlags, DescriptorCounterArray> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, streamIndex, new StreamInputCounterValidFlags(), new DescriptorCounterArray());
        }

        /// <summary>
        /// Output counterpart of getStreamInputCounters.
        /// </summary>
        public override void getStreamOutputCounters(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamOutputCounterValidFlags, DescriptorCounterArray> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, streamIndex, new StreamOutputCounterValidFlags(), new DescriptorCounterArray());
        }

        /// <summary>
        /// NotImplemented; nothing else happens.
        /// </summary>
        public override void reboot(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented);
        }

        /// <summary>
        /// The index slot carries 0 instead of memoryObjectIndex.
        /// </summary>
        public override void rebootToFirmware(UniqueIdentifier targetEntityID, ushort memoryObjectIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, 0);
        }

        public override void startOperation(UniqueIdentifier targetEntityID, DescriptorType descriptorType, ushort descriptorIndex, MemoryObjectOperationType operationType, MemoryBuffer memoryBuffer, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, DescriptorType, ushort, ushort, MemoryObjectOperationType, MemoryBuffer> handler)
        {
            // The operation ID slot is 0, and a new MemoryBuffer replaces memoryBuffer.
            // descriptorType, descriptorIndex and operationType are echoed.
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, descriptorType, descriptorIndex, 0, operationType, new MemoryBuffer());
        }

        /// <summary>
        /// Echoes operationID as given, though startOperation only ever reports ID 0.
        /// </summary>
        public override void abortOperation(UniqueIdentifier targetEntityID, DescriptorType descriptorType, ushort descriptorIndex, ushort operationID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, DescriptorType, ushort, ushort> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, descriptorType, descriptorIndex, operationID);
        }

        /// <summary>
        /// Success with the length echoed. getMemoryObjectLength still reports 0 afterwards.
        /// </summary>
        public override void setMemoryObjectLength(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort memoryObjectIndex, ulong length, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ulong> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, configurationIndex, memoryObjectIndex, length);
        }

        /// <summary>
        /// Length 0 with NotImplemented and both indices echoed.
        /// </summary>
        public override void getMemoryObjectLength(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort memoryObjectIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ulong> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, configurationIndex, memoryObjectIndex, 0);
        }

        /// <summary>
        /// Success with the transit time echoed and not stored.
        /// </summary>
        public override void setMaxTransitTime(UniqueIdentifier targetEntityID, ushort streamIndex, std.chrono.nanoseconds maxTransitTime, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, std.chrono.nanoseconds> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.Success, streamIndex, maxTransitTime);
        }

        /// <summary>
        /// Reports nanoseconds(0) with NotImplemented and streamIndex echoed.
        /// </summary>
        public override void getMaxTransitTime(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, std.chrono.nanoseconds> handler)
        {
            handler(this, targetEntityID, LocalEntity.AemCommandStatus.NotImplemented, streamIndex, new std.chrono.nanoseconds(0));
        }

        /// <summary>
        /// Uses the AaCommandStatus enum. The Tlvs slot is null rather than a new object, so a
        /// handler must guard against null here, unlike the answers that pass constructed objects.
        /// </summary>
        public override void addressAccess(UniqueIdentifier targetEntityID, SWIGTYPE_p_la__avdecc__entity__addressAccess__Tlvs tlvs, Action<Interface, UniqueIdentifier, LocalEntity.AaCommandStatus, SWIGTYPE_p_la__avdecc__entity__addressAccess__Tlvs> handler)
        {
            handler(this, targetEntityID, LocalEntity.AaCommandStatus.NotImplemented, null);
        }

        /// <summary>
        /// Uses the MvuCommandStatus enum, with a new MilanInfo.
        /// </summary>
        public override void getMilanInfo(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.MvuCommandStatus, MilanInfo> handler)
        {
            handler(this, targetEntityID, LocalEntity.MvuCommandStatus.NotImplemented, new MilanInfo());
        }

        /// <summary>
        /// Connection commands use ControlStatus and echo both streams in order with fresh flags.
        /// The ushort is 1 here and 0 in the disconnect answers, and no connection is recorded.
        /// </summary>
        public override void connectStream(StreamIdentification talkerStream, StreamIdentification listenerStream, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler)
        {
            handler(this, talkerStream, listenerStream, 1, new ConnectionFlags(), LocalEntity.ControlStatus.Success);
        }

        /// <summary>
        /// Reports 0 in the ushort slot with Success, whether or not connectStream ran for these
        /// streams.
        /// </summary>
        public override void disconnectStream(StreamIdentification talkerStream, StreamIdentification listenerStream, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler)
        {
            handler(this, talkerStream, listenerStream, 0, new ConnectionFlags(), LocalEntity.ControlStatus.Success);
        }

        /// <summary>
        /// Gives the same answer as disconnectStream.
        /// </summary>
        public override void disconnectTalkerStream(StreamIdentification talkerStream, StreamIdentification listenerStream, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler)
        {
            handler(this, talkerStream, listenerStream, 0, new ConnectionFlags(), LocalEntity.ControlStatus.Success);
        }

        /// <summary>
        /// Uses NotSupported rather than NotImplemented. The given talker stream goes in the first
        /// slot and a default StreamIdentification in the second.
        /// </summary>
        public override void getTalkerStreamState(StreamIdentification talkerStream, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler)
        {
            handler(this, talkerStream, new StreamIdentification(), 0, new ConnectionFlags(), LocalEntity.ControlStatus.NotSupported);
        }

        /// <summary>
        /// The listener stream goes into the first StreamIdentification slot, the one connectStream
        /// fills with the talker. The second slot is default-constructed.
        /// </summary>
        public override void getListenerStreamState(StreamIdentification listenerStream, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler)
        {
            handler(this, listenerStream, new StreamIdentification(), 0, new ConnectionFlags(), LocalEntity.ControlStatus.NotSupported);
        }

        /// <summary>
        /// connectionIndex is not echoed; the ushort slot is 0 and the status is NotSupported.
        /// </summary>
        public override void getTalkerStreamConnection(StreamIdentification talkerStream, ushort connectionIndex, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler)
        {
            handler(this, talkerStream, new StreamIdentification(), 0, new ConnectionFlags(), LocalEntity.ControlStatus.NotSupported);
        }
    }
}
