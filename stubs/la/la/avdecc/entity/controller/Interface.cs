// Stands in for the native AVDECC controller library: the core of the controller interface that virtual entities answer through.
using System;
using System.Runtime.InteropServices;
using la.avdecc.entity.model;

namespace la.avdecc.entity.controller {

/// <summary>
/// Commands a controller sends to entities. The library sends the commands for virtual entities to
/// an instance of a subclass, which answers them through the handlers; the native object of an
/// instance is the instance itself.
/// </summary>
public partial class Interface : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Interface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Interface() : this(IntPtr.Zero, false) {
    // Registers the instance itself as its native object, where the library's constructor
    // allocates a separate native controller object and hooks its callbacks to this instance. The
    // chained constructor passes false for ownership, so Dispose on an instance built this way
    // only clears the handle and frees nothing.
    swigCPtr = new HandleRef(this, la.native.NativeHandles.Ref(this));
  }

  internal static HandleRef getCPtr(Interface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Interface() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Only handles taken over through the internal constructor with ownership set are freed
          // here; the public constructor never sets it.
          la.native.NativeHandles.Free(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Like every command method in this stub, this throws the exception that NativeStore.Unsupported
  /// builds rather than reaching native code and never calls the handler. A subclass therefore has
  /// to override each command the library may send it and answer through the handler itself; any
  /// command left as the base method fails with that exception.
  /// </summary>
  public virtual void acquireEntity(UniqueIdentifier targetEntityID, bool isPersistent, DescriptorType descriptorType, ushort descriptorIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier, DescriptorType, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.acquireEntity");
  }

  public virtual void releaseEntity(UniqueIdentifier targetEntityID, DescriptorType descriptorType, ushort descriptorIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier, DescriptorType, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.releaseEntity");
  }

  public virtual void lockEntity(UniqueIdentifier targetEntityID, DescriptorType descriptorType, ushort descriptorIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier, DescriptorType, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.lockEntity");
  }

  public virtual void unlockEntity(UniqueIdentifier targetEntityID, DescriptorType descriptorType, ushort descriptorIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier, DescriptorType, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.unlockEntity");
  }

  public virtual void queryEntityAvailable(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus> handler) {
    throw la.native.NativeStore.Unsupported("Interface.queryEntityAvailable");
  }

  public virtual void queryControllerAvailable(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus> handler) {
    throw la.native.NativeStore.Unsupported("Interface.queryControllerAvailable");
  }

  public virtual void registerUnsolicitedNotifications(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus> handler) {
    throw la.native.NativeStore.Unsupported("Interface.registerUnsolicitedNotifications");
  }

  public virtual void unregisterUnsolicitedNotifications(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus> handler) {
    throw la.native.NativeStore.Unsupported("Interface.unregisterUnsolicitedNotifications");
  }

  /// <summary>
  /// Descriptor reads pass the descriptor object to the handler after the status and indices. In
  /// this stub the base method builds no descriptor and throws instead.
  /// </summary>
  public virtual void readEntityDescriptor(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, EntityDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readEntityDescriptor");
  }

  public virtual void readConfigurationDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ConfigurationDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readConfigurationDescriptor");
  }

  public virtual void readAudioUnitDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort audioUnitIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AudioUnitDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readAudioUnitDescriptor");
  }

  public virtual void readStreamInputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, StreamDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readStreamInputDescriptor");
  }

  public virtual void readStreamOutputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, StreamDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readStreamOutputDescriptor");
  }

  public virtual void getJackInputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getJackInputName");
  }

  public virtual void getJackOutputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getJackOutputName");
  }

  public virtual void readAvbInterfaceDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort avbInterfaceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvbInterfaceDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readAvbInterfaceDescriptor");
  }

  public virtual void readClockSourceDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clockSourceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ClockSourceDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readClockSourceDescriptor");
  }

  public virtual void readMemoryObjectDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort memoryObjectIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, MemoryObjectDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readMemoryObjectDescriptor");
  }

  public virtual void readLocaleDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort localeIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, LocaleDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readLocaleDescriptor");
  }

  public virtual void readStringsDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort stringsIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, StringsDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readStringsDescriptor");
  }

  public virtual void readJackInputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, JackDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readJackInputDescriptor");
  }

  public virtual void readJackOutputDescriptor(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, JackDescriptor> handler) {
    throw la.native.NativeStore.Unsupported("Interface.readJackOutputDescriptor");
  }

  public virtual void getStreamInputInfo(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamInfo> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getStreamInputInfo");
  }

  public virtual void getStreamOutputInfo(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamInfo> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getStreamOutputInfo");
  }

  public virtual void setEntityName(UniqueIdentifier targetEntityID, AvdeccFixedString entityName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setEntityName");
  }

  public virtual void getEntityName(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getEntityName");
  }

  public virtual void setEntityGroupName(UniqueIdentifier targetEntityID, AvdeccFixedString entityGroupName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setEntityGroupName");
  }

  public virtual void getEntityGroupName(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getEntityGroupName");
  }

  public virtual void setConfigurationName(UniqueIdentifier targetEntityID, ushort configurationIndex, AvdeccFixedString configurationName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setConfigurationName");
  }

  public virtual void getConfigurationName(UniqueIdentifier targetEntityID, ushort configurationIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getConfigurationName");
  }

  public virtual void setAudioUnitName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort audioUnitIndex, AvdeccFixedString audioUnitName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setAudioUnitName");
  }

  public virtual void getAudioUnitName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort audioUnitIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getAudioUnitName");
  }

  public virtual void setStreamInputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, AvdeccFixedString streamInputName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setStreamInputName");
  }

  public virtual void getStreamInputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getStreamInputName");
  }

  public virtual void setStreamOutputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, AvdeccFixedString streamOutputName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setStreamOutputName");
  }

  public virtual void getStreamOutputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getStreamOutputName");
  }

  public virtual void setJackInputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, AvdeccFixedString jackInputName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setJackInputName");
  }

  public virtual void setJackOutputName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort jackIndex, AvdeccFixedString jackOutputName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setJackOutputName");
  }

  public virtual void setAvbInterfaceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort avbInterfaceIndex, AvdeccFixedString avbInterfaceName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setAvbInterfaceName");
  }

  public virtual void getAvbInterfaceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort avbInterfaceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getAvbInterfaceName");
  }

  public virtual void setClockSourceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clockSourceIndex, AvdeccFixedString clockSourceName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setClockSourceName");
  }

  public virtual void getClockSourceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clockSourceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getClockSourceName");
  }

  public virtual void setMemoryObjectName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort memoryObjectIndex, AvdeccFixedString memoryObjectName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setMemoryObjectName");
  }

  public virtual void getMemoryObjectName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort memoryObjectIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getMemoryObjectName");
  }

  public virtual void setAudioClusterName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort audioClusterIndex, AvdeccFixedString audioClusterName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setAudioClusterName");
  }

  public virtual void getAudioClusterName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort audioClusterIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getAudioClusterName");
  }

  public virtual void setControlName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort controlIndex, AvdeccFixedString controlName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setControlName");
  }

  public virtual void getControlName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort controlIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getControlName");
  }

  public virtual void setClockDomainName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clockDomainIndex, AvdeccFixedString clockDomainName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setClockDomainName");
  }

  public virtual void getClockDomainName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort clockDomainIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getClockDomainName");
  }

  public virtual void setTimingName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort timingIndex, AvdeccFixedString timingName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setTimingName");
  }

  public virtual void getTimingName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort timingIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getTimingName");
  }

  public virtual void setPtpInstanceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort ptpInstanceIndex, AvdeccFixedString ptpInstanceName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setPtpInstanceName");
  }

  public virtual void getPtpInstanceName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort ptpInstanceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getPtpInstanceName");
  }

  public virtual void setPtpPortName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort ptpPortIndex, AvdeccFixedString ptpPortName, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setPtpPortName");
  }

  public virtual void getPtpPortName(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort ptpPortIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, AvdeccFixedString> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getPtpPortName");
  }

  public virtual void setAssociation(UniqueIdentifier targetEntityID, UniqueIdentifier associationID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setAssociation");
  }

  public virtual void getAssociation(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, UniqueIdentifier> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getAssociation");
  }

  public virtual void setAudioUnitSamplingRate(UniqueIdentifier targetEntityID, ushort audioUnitIndex, SamplingRate samplingRate, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setAudioUnitSamplingRate");
  }

  public virtual void getAudioUnitSamplingRate(UniqueIdentifier targetEntityID, ushort audioUnitIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getAudioUnitSamplingRate");
  }

  public virtual void setVideoClusterSamplingRate(UniqueIdentifier targetEntityID, ushort videoClusterIndex, SamplingRate samplingRate, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setVideoClusterSamplingRate");
  }

  public virtual void getVideoClusterSamplingRate(UniqueIdentifier targetEntityID, ushort videoClusterIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getVideoClusterSamplingRate");
  }

  public virtual void setSensorClusterSamplingRate(UniqueIdentifier targetEntityID, ushort sensorClusterIndex, SamplingRate samplingRate, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setSensorClusterSamplingRate");
  }

  public virtual void getSensorClusterSamplingRate(UniqueIdentifier targetEntityID, ushort sensorClusterIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, SamplingRate> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getSensorClusterSamplingRate");
  }

  public virtual void setClockSource(UniqueIdentifier targetEntityID, ushort clockDomainIndex, ushort clockSourceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setClockSource");
  }

  public virtual void getClockSource(UniqueIdentifier targetEntityID, ushort clockDomainIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getClockSource");
  }

  /// <summary>
  /// Here the handler's last argument is a MemoryBuffer, not ControlValues. The base method in this
  /// stub fails before anything is packed or sent.
  /// </summary>
  public virtual void setControlValues(UniqueIdentifier targetEntityID, ushort controlIndex, ControlValues controlValues, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, MemoryBuffer> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setControlValues");
  }

  public virtual void getControlValues(UniqueIdentifier targetEntityID, ushort controlIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, MemoryBuffer> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getControlValues");
  }

  public virtual void startStreamInput(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.startStreamInput");
  }

  public virtual void startStreamOutput(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.startStreamOutput");
  }

  public virtual void stopStreamInput(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.stopStreamInput");
  }

  public virtual void stopStreamOutput(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.stopStreamOutput");
  }

  public virtual void getAvbInfo(UniqueIdentifier targetEntityID, ushort avbInterfaceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AvbInfo> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getAvbInfo");
  }

  public virtual void getAsPath(UniqueIdentifier targetEntityID, ushort avbInterfaceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AsPath> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getAsPath");
  }

  public virtual void getEntityCounters(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, EntityCounterValidFlags, DescriptorCounterArray> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getEntityCounters");
  }

  public virtual void getAvbInterfaceCounters(UniqueIdentifier targetEntityID, ushort avbInterfaceIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, AvbInterfaceCounterValidFlags, DescriptorCounterArray> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getAvbInterfaceCounters");
  }

  public virtual void getClockDomainCounters(UniqueIdentifier targetEntityID, ushort clockDomainIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ClockDomainCounterValidFlags, DescriptorCounterArray> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getClockDomainCounters");
  }

  public virtual void getStreamInputCounters(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamInputCounterValidFlags, DescriptorCounterArray> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getStreamInputCounters");
  }

  public virtual void getStreamOutputCounters(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, StreamOutputCounterValidFlags, DescriptorCounterArray> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getStreamOutputCounters");
  }

  public virtual void reboot(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus> handler) {
    throw la.native.NativeStore.Unsupported("Interface.reboot");
  }

  public virtual void rebootToFirmware(UniqueIdentifier targetEntityID, ushort memoryObjectIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.rebootToFirmware");
  }

  public virtual void startOperation(UniqueIdentifier targetEntityID, DescriptorType descriptorType, ushort descriptorIndex, MemoryObjectOperationType operationType, MemoryBuffer memoryBuffer, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, DescriptorType, ushort, ushort, MemoryObjectOperationType, MemoryBuffer> handler) {
    throw la.native.NativeStore.Unsupported("Interface.startOperation");
  }

  public virtual void abortOperation(UniqueIdentifier targetEntityID, DescriptorType descriptorType, ushort descriptorIndex, ushort operationID, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, DescriptorType, ushort, ushort> handler) {
    throw la.native.NativeStore.Unsupported("Interface.abortOperation");
  }

  public virtual void setMemoryObjectLength(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort memoryObjectIndex, ulong length, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ulong> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setMemoryObjectLength");
  }

  public virtual void getMemoryObjectLength(UniqueIdentifier targetEntityID, ushort configurationIndex, ushort memoryObjectIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, ushort, ulong> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getMemoryObjectLength");
  }

  public virtual void setMaxTransitTime(UniqueIdentifier targetEntityID, ushort streamIndex, std.chrono.nanoseconds maxTransitTime, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, std.chrono.nanoseconds> handler) {
    throw la.native.NativeStore.Unsupported("Interface.setMaxTransitTime");
  }

  public virtual void getMaxTransitTime(UniqueIdentifier targetEntityID, ushort streamIndex, Action<Interface, UniqueIdentifier, LocalEntity.AemCommandStatus, ushort, std.chrono.nanoseconds> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getMaxTransitTime");
  }

  /// <summary>
  /// Address access is the only command here whose handler takes an AaCommandStatus, and its TLV
  /// list is an opaque SWIGTYPE wrapper. As with the rest, the stub only throws.
  /// </summary>
  public virtual void addressAccess(UniqueIdentifier targetEntityID, SWIGTYPE_p_la__avdecc__entity__addressAccess__Tlvs tlvs, Action<Interface, UniqueIdentifier, LocalEntity.AaCommandStatus, SWIGTYPE_p_la__avdecc__entity__addressAccess__Tlvs> handler) {
    throw la.native.NativeStore.Unsupported("Interface.addressAccess");
  }

  /// <summary>
  /// The handler takes a MvuCommandStatus. The base method in this stub throws rather than
  /// reporting any status.
  /// </summary>
  public virtual void getMilanInfo(UniqueIdentifier targetEntityID, Action<Interface, UniqueIdentifier, LocalEntity.MvuCommandStatus, MilanInfo> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getMilanInfo");
  }

  /// <summary>
  /// The stream connection commands give their handler the ControlStatus last, after the two stream
  /// identifications, a connection count and the flags. In this stub they all throw, like the AEM
  /// commands.
  /// </summary>
  public virtual void connectStream(StreamIdentification talkerStream, StreamIdentification listenerStream, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler) {
    throw la.native.NativeStore.Unsupported("Interface.connectStream");
  }

  public virtual void disconnectStream(StreamIdentification talkerStream, StreamIdentification listenerStream, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler) {
    throw la.native.NativeStore.Unsupported("Interface.disconnectStream");
  }

  public virtual void disconnectTalkerStream(StreamIdentification talkerStream, StreamIdentification listenerStream, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler) {
    throw la.native.NativeStore.Unsupported("Interface.disconnectTalkerStream");
  }

  public virtual void getTalkerStreamState(StreamIdentification talkerStream, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getTalkerStreamState");
  }

  public virtual void getListenerStreamState(StreamIdentification listenerStream, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getListenerStreamState");
  }

  public virtual void getTalkerStreamConnection(StreamIdentification talkerStream, ushort connectionIndex, Action<Interface, StreamIdentification, StreamIdentification, ushort, ConnectionFlags, LocalEntity.ControlStatus> handler) {
    throw la.native.NativeStore.Unsupported("Interface.getTalkerStreamConnection");
  }
}

}
