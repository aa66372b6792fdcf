// Stands in for the native AVDECC controller library: the controller's commands and virtual entities.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using la.avdecc.entity;
using la.avdecc.entity.model;
using AaStatus = la.avdecc.entity.LocalEntity.AaCommandStatus;
using AemStatus = la.avdecc.entity.LocalEntity.AemCommandStatus;
using ManagedEntity = la.avdecc.controller.ControlledEntity;

namespace la.native {

/// <summary>
/// Commands to entities and the loading and saving of virtual entities. Each command changes the model
/// (see Controller.Model.cs), tells the observers, then calls the caller's result handler, all on the
/// calling thread; the handler gets a null entity when the controller does not know the entity. The
/// progress of a memory object store arrives afterwards, on a worker thread.
/// </summary>
internal partial class Controller {
  /// <summary>
  /// Bytes written per step of a device memory write; the progress handler is called after each step.
  /// </summary>
  private const int _writeStep = 4096;

  /// <summary>
  /// Time between two progress reports of a memory object store.
  /// </summary>
  private const int _storeStepMs = 20;

  /// <summary>
  /// Identifications running, by entity: a new one replaces the earlier one's end.
  /// </summary>
  private readonly Dictionary<ulong, int> _identifications = new Dictionary<ulong, int>();

  /// <summary>
  /// Takes a virtual entity offline; the stream inputs it was sending to are interrupted.
  /// </summary>
  public void UnloadVirtualEntity(ulong entityId) {
    if (GetEntity(entityId) is { IsVirtual: true }) {
      RemoveEntity(entityId);
      InterruptListenersOf(entityId);
      RefreshMediaClockChains(true);
    }
  }

  /// <summary>
  /// Writes every entity the controller knows, and the configuration that sets each as it stands, to a
  /// network state file.
  /// </summary>
  public (SerializationError, string) SerializeAllControlledEntitiesAsJson(string filePath, uint flags, string dumpSource, bool continueOnError) {
    var file = new NetworkStateFile { DumpSource = dumpSource, Entities = GetEntities().OrderBy(e => e.EntityId).ToList() };
    foreach (var entity in file.Entities) {
      file.EntityConfigurations[NetworkState.IdText(entity.EntityId)] = NetworkState.ConfigurationOf(entity);
    }
    return NetworkState.Write(filePath, flags, file);
  }

  /// <summary>
  /// Puts the entities of a network state file online as virtual entities. An entity the controller
  /// already knows is not loaded again: that fails the load, or with <paramref name="continueOnError"/>
  /// makes it incomplete.
  /// </summary>
  public (DeserializationError, string) LoadVirtualEntitiesFromJsonNetworkState(string filePath, uint flags, bool continueOnError) {
    var (error, message, file) = NetworkState.Read(filePath, flags);
    if (error != DeserializationError.NoError) {
      return (error, message);
    }
    var known = file!.Entities.Where(e => GetEntity(e.EntityId) != null).ToList();
    if (known.Count > 0 && !continueOnError) {
      return (DeserializationError.DuplicateEntityID, $"Entity 0x{known[0].EntityId:X16} is already online");
    }
    AddEntities(file.Entities.Except(known).ToList());
    return known.Count > 0 ? (DeserializationError.Incomplete, $"Entity 0x{known[0].EntityId:X16} is already online") : (DeserializationError.NoError, "");
  }

  /// <summary>
  /// Puts the entity of a file online as a virtual entity (a network state file with one entity, or the
  /// entity's object alone).
  /// </summary>
  public (DeserializationError, string) LoadVirtualEntityFromJson(string filePath, uint flags) {
    var (error, message, file) = NetworkState.Read(filePath, flags);
    if (error != DeserializationError.NoError) {
      return (error, message);
    }
    if (file!.Entities.Count != 1) {
      return (DeserializationError.NotSupported, $"The file holds {file.Entities.Count} entities instead of one");
    }
    if (GetEntity(file.Entities[0].EntityId) != null) {
      return (DeserializationError.DuplicateEntityID, $"Entity 0x{file.Entities[0].EntityId:X16} is already online");
    }
    AddEntities(file.Entities);
    return (DeserializationError.NoError, "");
  }

  /// <summary>
  /// Puts loaded entities online together: their connections and media clock chains are settled first,
  /// then the observers learn of each.
  /// </summary>
  private void AddEntities(List<ControlledEntity> entities) {
    lock (_lock) {
      foreach (var entity in entities) {
        _entities[entity.EntityId] = entity;
      }
    }
    RebuildTalkerConnections();
    RefreshMediaClockChains(true);
    foreach (var entity in entities) {
      Notify(entity, (o, c, e) => o.onEntityOnline(c, e));
    }
  }

  public void DisconnectStream(StreamIdentification talkerStream, StreamIdentification listenerStream, Action<ManagedEntity, ushort, LocalEntity.ControlStatus> handler) {
    var status = Disconnect(talkerStream.EntityID.Value, talkerStream.StreamIndex, listenerStream.EntityID.Value, listenerStream.StreamIndex);
    handler(Managed(listenerStream.EntityID.Value), listenerStream.StreamIndex, status);
  }

  /// <summary>
  /// Identifies the entity for <paramref name="durationMs"/>: identification starts now and stops when
  /// the time is up, unless a later identification of the same entity is still running then.
  /// </summary>
  public void IdentifyEntity(ulong entityId, long durationMs, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    Run(entityId, handler, entity => {
      var status = Route(entity, (ifce, done) => ifce.setControlValues(Id(entity), 0, new ControlValues(), (_, _, s, _, _) => done(s)));
      if (status != AemStatus.Success) {
        return status;
      }
      int identification;
      lock (_lock) {
        _identifications.TryGetValue(entityId, out identification);
        _identifications[entityId] = ++identification;
      }
      if (!entity.IsIdentifying) {
        entity.IsIdentifying = true;
        Notify(entity, (o, c, e) => o.onIdentificationStarted(c, e));
      }
      Task.Delay(TimeSpan.FromMilliseconds(Math.Max(0, durationMs))).ContinueWith(_ => {
        lock (_lock) {
          if (_identifications[entityId] != identification) {
            return;
          }
        }
        if (entity.IsIdentifying) {
          entity.IsIdentifying = false;
          Notify(entity, (o, c, e) => o.onIdentificationStopped(c, e));
        }
      });
      return status;
    });
  }

  /// <summary>
  /// Locks the entity for this controller; the handler gets the locking controller.
  /// </summary>
  public void LockEntity(ulong entityId, Action<ManagedEntity, LocalEntity.AemCommandStatus, la.avdecc.UniqueIdentifier> handler) {
    var entity = GetEntity(entityId);
    if (entity == null) {
      handler(null!, AemStatus.UnknownEntity, la.avdecc.UniqueIdentifier.getNullUniqueIdentifier());
      return;
    }
    ulong owner = ControllerEID.Value;
    var status = Route(entity, (ifce, done) => ifce.lockEntity(Id(entity), DescriptorType.Entity, 0, (_, _, s, locking, _, _) => {
      if (locking != null && locking.isValid()) {
        owner = locking.getValue();
      }
      done(s);
    }));
    if (status == AemStatus.Success) {
      var state = owner == ControllerEID.Value ? la.avdecc.controller.model.LockState.Locked : la.avdecc.controller.model.LockState.LockedByOther;
      if (entity.LockState != state || entity.LockingControllerID.Value != owner) {
        entity.LockState = state;
        entity.LockingControllerID = new UniqueIdentifier(owner);
        Notify(entity, (o, c, e) => o.onLockStateChanged(c, e, state, new la.avdecc.UniqueIdentifier(owner)));
      }
    }
    handler(Wrap(entity), status, status == AemStatus.Success ? new la.avdecc.UniqueIdentifier(owner) : la.avdecc.UniqueIdentifier.getNullUniqueIdentifier());
  }

  /// <summary>
  /// Releases the lock on the entity.
  /// </summary>
  public void UnlockEntity(ulong entityId, Action<ManagedEntity, LocalEntity.AemCommandStatus, la.avdecc.UniqueIdentifier> handler) {
    var entity = GetEntity(entityId);
    if (entity == null) {
      handler(null!, AemStatus.UnknownEntity, la.avdecc.UniqueIdentifier.getNullUniqueIdentifier());
      return;
    }
    var status = Route(entity, (ifce, done) => ifce.unlockEntity(Id(entity), DescriptorType.Entity, 0, (_, _, s, _, _, _) => done(s)));
    if (status == AemStatus.Success && entity.LockState != la.avdecc.controller.model.LockState.NotLocked) {
      entity.LockState = la.avdecc.controller.model.LockState.NotLocked;
      entity.LockingControllerID = new UniqueIdentifier();
      Notify(entity, (o, c, e) => o.onLockStateChanged(c, e, la.avdecc.controller.model.LockState.NotLocked, la.avdecc.UniqueIdentifier.getNullUniqueIdentifier()));
    }
    handler(Wrap(entity), status, la.avdecc.UniqueIdentifier.getNullUniqueIdentifier());
  }

  /// <summary>
  /// Reboots the entity: it goes offline and comes back online.
  /// </summary>
  public void Reboot(ulong entityId, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    Run(entityId, handler, entity => {
      var status = Route(entity, (ifce, done) => ifce.reboot(Id(entity), (_, _, s) => done(s)));
      if (status == AemStatus.Success) {
        Reenumerate(entity);
      }
      return status;
    });
  }

  public void SetEntityName(ulong entityId, string name, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    Run(entityId, handler, entity => ChangeEntityName(entity, name));
  }

  public void SetAudioClusterName(ulong entityId, ushort configurationIndex, ushort audioClusterIndex, string name, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    Run(entityId, handler, entity => ChangeAudioClusterName(entity, configurationIndex, audioClusterIndex, name));
  }

  public void SetStreamInputName(ulong entityId, ushort configurationIndex, ushort streamIndex, string name, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    Run(entityId, handler, entity => ChangeStreamInputName(entity, configurationIndex, streamIndex, name));
  }

  public void SetStreamOutputName(ulong entityId, ushort configurationIndex, ushort streamIndex, string name, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    Run(entityId, handler, entity => ChangeStreamOutputName(entity, configurationIndex, streamIndex, name));
  }

  public void SetAudioUnitSamplingRate(ulong entityId, ushort audioUnitIndex, uint samplingRate, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    Run(entityId, handler, entity => ChangeSamplingRate(entity, audioUnitIndex, samplingRate));
  }

  public void SetClockSource(ulong entityId, ushort clockDomainIndex, ushort clockSourceIndex, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    Run(entityId, handler, entity => ChangeClockSource(entity, clockDomainIndex, clockSourceIndex));
  }

  public void SetConfiguration(ulong entityId, ushort configurationIndex, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    Run(entityId, handler, entity => ChangeConfiguration(entity, configurationIndex));
  }

  public void SetStreamOutputFormat(ulong entityId, ushort streamIndex, ulong streamFormat, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler) {
    Run(entityId, handler, entity => ChangeStreamOutputFormat(entity, streamIndex, streamFormat));
  }

  /// <summary>
  /// Starts a store-and-reboot of a memory object of the current configuration. The handler gets the
  /// operation's ID; the store then reports its progress and completion to the observers from a worker
  /// thread, and the entity reboots.
  /// </summary>
  public void StartStoreAndRebootMemoryObjectOperation(ulong entityId, ushort descriptorIndex, Action<ManagedEntity, LocalEntity.AemCommandStatus, ushort> handler) {
    var (entity, status, operationId) = StartOperation(entityId, descriptorIndex, MemoryObjectOperationType.StoreAndReboot, null);
    handler(entity == null ? null! : Wrap(entity), status, operationId);
    if (entity == null || status != AemStatus.Success) {
      return;
    }
    Task.Run(() => {
      for (var percent = 0; percent <= 100; percent += 25) {
        var progress = (float)percent;
        Notify(entity, (o, c, e) => o.onOperationProgress(c, e, DescriptorType.MemoryObject, descriptorIndex, operationId, progress));
        Thread.Sleep(_storeStepMs);
      }
      Notify(entity, (o, c, e) => o.onOperationCompleted(c, e, DescriptorType.MemoryObject, descriptorIndex, operationId, false));
      if (GetEntity(entityId) == entity) {
        Reenumerate(entity);
      }
    });
  }

  /// <summary>
  /// Starts the upload of <paramref name="dataLength"/> bytes to a memory object of the current
  /// configuration; the data then goes with <see cref="WriteDeviceMemory"/>.
  /// </summary>
  public void StartUploadMemoryObjectOperation(ulong entityId, ushort descriptorIndex, ulong dataLength, Action<ManagedEntity, LocalEntity.AemCommandStatus, ushort> handler) {
    var (entity, status, operationId) = StartOperation(entityId, descriptorIndex, MemoryObjectOperationType.Upload, dataLength);
    handler(entity == null ? null! : Wrap(entity), status, operationId);
  }

  private (ControlledEntity?, AemStatus, ushort) StartOperation(ulong entityId, ushort descriptorIndex, MemoryObjectOperationType operation, ulong? dataLength) {
    var entity = GetEntity(entityId);
    if (entity == null) {
      return (null, AemStatus.UnknownEntity, 0);
    }
    if (!entity.GetCurrentConfigurationNode().MemoryObjects.TryGetValue(descriptorIndex, out var memoryObject)) {
      return (entity, AemStatus.NoSuchDescriptor, 0);
    }
    if (dataLength > memoryObject.StaticModel.MaximumLength && memoryObject.StaticModel.MaximumLength > 0) {
      return (entity, AemStatus.BadArguments, 0);
    }
    var status = Route(entity, (ifce, done) => ifce.startOperation(Id(entity), DescriptorType.MemoryObject, descriptorIndex, operation,
                                                                  new la.avdecc.MemoryBuffer(BitConverter.GetBytes(dataLength ?? 0).Reverse().ToArray(), 8), (_, _, s, _, _, _, _, _) => done(s)));
    return (entity, status, status == AemStatus.Success ? NextOperationId() : (ushort)0);
  }

  /// <summary>
  /// Writes data into the memory of the entity at <paramref name="address"/>, which must lie in a memory
  /// object of the current configuration with room for the data. The progress handler gets the part
  /// written (0 to 1) after each step, up to 1, and stops the write by returning true.
  /// </summary>
  public void WriteDeviceMemory(ulong entityId, ulong address, byte[] data, Func<ManagedEntity, float, bool> progressHandler, Action<ManagedEntity, LocalEntity.AaCommandStatus> completionHandler) {
    var entity = GetEntity(entityId);
    if (entity == null) {
      completionHandler(null!, AaStatus.UnknownEntity);
      return;
    }
    var memoryObject = entity.GetCurrentConfigurationNode().MemoryObjects.Values
                             .FirstOrDefault(m => address >= m.StaticModel.StartAddress && (m.StaticModel.MaximumLength == 0 || address < m.StaticModel.StartAddress + m.StaticModel.MaximumLength));
    if (memoryObject == null) {
      completionHandler(Wrap(entity), AaStatus.AddressInvalid);
      return;
    }
    if (memoryObject.StaticModel.MaximumLength > 0 && address + (ulong)data.Length > memoryObject.StaticModel.StartAddress + memoryObject.StaticModel.MaximumLength) {
      completionHandler(Wrap(entity), AaStatus.AddressTooHigh);
      return;
    }
    var status = RouteAa(entity, (ifce, done) => ifce.addressAccess(Id(entity), null!, (_, _, s, _) => done(s)));
    if (status != AaStatus.Success) {
      completionHandler(Wrap(entity), status);
      return;
    }
    var written = 0;
    do {
      written = Math.Min(data.Length, written + _writeStep);
      if (progressHandler(Wrap(entity), data.Length == 0 ? 1f : (float)written / data.Length)) {
        completionHandler(Wrap(entity), AaStatus.Aborted);
        return;
      }
    } while (written < data.Length);
    completionHandler(Wrap(entity), AaStatus.Success);
  }

  /// <summary>
  /// Runs a command on a known entity and calls the handler with its status.
  /// </summary>
  private void Run(ulong entityId, Action<ManagedEntity, LocalEntity.AemCommandStatus> handler, Func<ControlledEntity, AemStatus> command) {
    var entity = GetEntity(entityId);
    if (entity == null) {
      handler(null!, AemStatus.UnknownEntity);
      return;
    }
    var status = command(entity);
    handler(Wrap(entity), status);
  }

  private ManagedEntity Managed(ulong entityId) {
    var entity = GetEntity(entityId);
    return entity == null ? null! : Wrap(entity);
  }
}

}
