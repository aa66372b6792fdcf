// Stands in for the native AVDECC controller library: the controller's commands and virtual entities.
using System;
using la.avdecc.entity;
using ManagedEntity = la.avdecc.controller.ControlledEntity;

namespace la.native {

/// <summary>
/// Commands to entities and the loading and saving of virtual entities.
/// </summary>
internal partial class Controller {
  /// <summary>
  /// Takes a virtual entity offline.
  /// </summary>
  public void UnloadVirtualEntity(ulong entityId) {
    if (GetEntity(entityId) is { IsVirtual: true }) {
      RemoveEntity(entityId);
    }
  }

  public (SerializationError, string) SerializeAllControlledEntitiesAsJson(string filePath, uint flags, string dumpSource, bool continueOnError) {
    throw NativeStore.Unsupported("Controller.serializeAllControlledEntitiesAsJson");
  }

  public (DeserializationError, string) LoadVirtualEntitiesFromJsonNetworkState(string filePath, uint flags, bool continueOnError) {
    throw NativeStore.Unsupported("Controller.loadVirtualEntitiesFromJsonNetworkState");
  }

  public (DeserializationError, string) LoadVirtualEntityFromJson(string filePath, uint flags) {
    throw NativeStore.Unsupported("Controller.loadVirtualEntityFromJson");
  }

  public void DisconnectStream(StreamIdentification talkerStream, StreamIdentification listenerStream, Action<ManagedEntity, ushort, LocalEntity.ControlStatus> handler) {
    throw NativeStore.Unsupported("Controller.disconnectStream");
  }

  public void IdentifyEntity(ulong entityId, long durationMs, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    throw NativeStore.Unsupported("Controller.identifyEntity");
  }

  public void LockEntity(ulong entityId, Action<ManagedEntity, LocalEntity.AemCommandStatus, la.avdecc.UniqueIdentifier> handler) {
    throw NativeStore.Unsupported("Controller.lockEntity");
  }

  public void UnlockEntity(ulong entityId, Action<ManagedEntity, LocalEntity.AemCommandStatus, la.avdecc.UniqueIdentifier> handler) {
    throw NativeStore.Unsupported("Controller.unlockEntity");
  }

  public void Reboot(ulong entityId, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    throw NativeStore.Unsupported("Controller.reboot");
  }

  public void SetEntityName(ulong entityId, string name, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    throw NativeStore.Unsupported("Controller.setEntityName");
  }

  public void SetAudioClusterName(ulong entityId, ushort configurationIndex, ushort audioClusterIndex, string name, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    throw NativeStore.Unsupported("Controller.setAudioClusterName");
  }

  public void SetStreamInputName(ulong entityId, ushort configurationIndex, ushort streamIndex, string name, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    throw NativeStore.Unsupported("Controller.setStreamInputName");
  }

  public void SetStreamOutputName(ulong entityId, ushort configurationIndex, ushort streamIndex, string name, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    throw NativeStore.Unsupported("Controller.setStreamOutputName");
  }

  public void SetAudioUnitSamplingRate(ulong entityId, ushort audioUnitIndex, uint samplingRate, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    throw NativeStore.Unsupported("Controller.setAudioUnitSamplingRate");
  }

  public void SetClockSource(ulong entityId, ushort clockDomainIndex, ushort clockSourceIndex, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    throw NativeStore.Unsupported("Controller.setClockSource");
  }

  public void SetConfiguration(ulong entityId, ushort configurationIndex, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    throw NativeStore.Unsupported("Controller.setConfiguration");
  }

  public void SetStreamOutputFormat(ulong entityId, ushort streamIndex, ulong streamFormat, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    throw NativeStore.Unsupported("Controller.setStreamOutputFormat");
  }

  public void StartStoreAndRebootMemoryObjectOperation(ulong entityId, ushort descriptorIndex, Action<ManagedEntity, LocalEntity.AemCommandStatus, ushort> handler) {
    throw NativeStore.Unsupported("Controller.startStoreAndRebootMemoryObjectOperation");
  }

  public void StartUploadMemoryObjectOperation(ulong entityId, ushort descriptorIndex, ulong dataLength, Action<ManagedEntity, LocalEntity.AemCommandStatus, ushort> handler) {
    throw NativeStore.Unsupported("Controller.startUploadMemoryObjectOperation");
  }

  public void WriteDeviceMemory(ulong entityId, ulong address, byte[] data, Func<ManagedEntity, float, bool> progressHandler, Action<ManagedEntity, LocalEntity.AaCommandStatus> completionHandler) {
    throw NativeStore.Unsupported("Controller.writeDeviceMemory");
  }
}

}
