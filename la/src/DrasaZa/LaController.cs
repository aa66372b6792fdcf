/*
 * Wraps an AVDECC controller and an automation controller in one object that can be brought online
 * on a network interface and taken offline again. SetOnline creates a uniquely named executor, a
 * virtual controller interface and the controller, registers every stored observer on the new
 * controller, and then hands it to the automation controller. SetOffline undoes these steps in
 * reverse. Most entity operations send an asynchronous controller command and block the caller on
 * an AutoResetEvent until the result callback signals it, some with a 2000 ms timeout and some
 * without. They then rethrow any exception the shared status handler derived from the result.
 * Firmware upgrade chains three steps, start-upload, memory write and store-and-reboot, and
 * reports progress through an IProgress.
 */
using System.Reflection;
using ControllerServiceModel.Datastore.Model;
using la.atdeccAutomation;

namespace DrasaZa
{
  using std.chrono;
  using System;
  using System.Collections.Concurrent;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading;
  using System.Threading.Tasks;
  using la.avdecc;
  using la.avdecc.controller;
  using ControllerServiceModel;
  using ControllerServiceModel.Exceptions;
  using la.avdecc.entity.model;
  using ControllerService.Datastore.Model;
  using la.avdecc.entity;
  using la.avdecc.entity.model.jsonSerializer;

  internal partial class LaController : AutomationController.Observer, ControllerService.IOnlineStatus, ILaController
  {
    /// <summary>
    /// Timeout for the bounded waits only. SetName, Identify, the three name setters and both
    /// firmware write waits call WaitOne with no timeout and block until their callback fires.
    /// </summary>
    private static readonly int _waitTimeoutValueMS = 2000;
    private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Minimum increase in the write progress value before another progress report is sent; see the
    /// progress callback in WriteMemoryObjectAndStoreWithRestart.
    /// </summary>
    private const float _firmwareUpgradeProgressStep = 0.1f;
    private readonly AutomationController _automationController;
    /// <summary>
    /// Null while offline, and most operations test it before doing anything. Set by SetOnline and
    /// cleared by SetOffline.
    /// </summary>
    private la.avdecc.controller.Controller _controller;
    private LaVirtualControllerInterface _virtualController;
    private readonly ControllerServiceModel.IVirtualControllerInterfaceDelegate _virtualControllerInterfaceDelegate;

    /// <summary>
    /// Kept across online/offline cycles so that each new controller created by SetOnline gets the
    /// same observers. Each caller observer is stored wrapped in a SafeControllerObserver.
    /// </summary>
    private readonly List<SafeControllerObserver> _controllerObservers = new List<SafeControllerObserver>();
    private readonly ushort _progId;
    /// <summary>
    /// Name under which _executor is registered with the executor manager. Controller.create
    /// receives this name in SetOnline. It is set to null when no free name was found.
    /// </summary>
    private string? _executorName;
    /// <summary>
    /// Null when no executor exists; DestroyExecutor uses this to decide whether there is anything
    /// to tear down.
    /// </summary>
    private la.avdecc.ExecutorManager.ExecutorWrapper _executor;

    public LaController(ushort progId,
                        ControllerServiceModel.IVirtualControllerInterfaceDelegate virtualControllerInterfaceDelegate)
    {
      _progId = progId;
      _virtualControllerInterfaceDelegate = virtualControllerInterfaceDelegate;
      _automationController = AutomationController.create();
    }

    public ushort ProgId =>_progId;
    public bool IsOnline => _automationController.isOnline();

    #region AVDECC controller operations

    /// <summary>
    /// Returns 0 while offline instead of throwing.
    /// </summary>
    public ulong ControllerEntityId => _controller?.getControllerEID().getValue() ?? 0;

    #region Controller installation

    /// <summary>
    /// Searches for a name not yet registered, trying the base name first and then the suffixes _0
    /// to _15. Trace: if the base name is taken, the name becomes base_0 and taken becomes 1; if
    /// base_0 is free, the loop breaks and base_0 is used. If every name is taken, the last
    /// assigned name (base_15) fails the check after the loop, and an AvdeccControllerException is
    /// thrown with _executorName cleared.
    /// </summary>
    private void CreateExecutor(string interfaceId)
    {
      // The base name combines the interface's string hash with the program id, so two controllers
      // with different program ids on the same interface get different names.
      var baseName = $"ControllerExecutor{interfaceId.GetHashCode()}_{_progId}";

      _executorName = baseName;
      uint taken = 0;
      while (taken < 16)
      {
        if (!la.avdecc.ExecutorManager.getInstance().isExecutorRegistered(_executorName))
        {
          break;
        }

        _executorName = $"{baseName}_{taken}";
        ++taken;
      }

      // The loop assigns base_15 on its last pass but never tests it, so this check covers that
      // final name as well as an early break.
      if (la.avdecc.ExecutorManager.getInstance().isExecutorRegistered(_executorName))
      {
        _executorName = null;
        throw new AvdeccControllerException($"We tried to create {taken} executors. You probably do something wrong (Do you create executors without destroy old ones?)");
      }

      // Binds the executor's dispatch queue to the interface; the registered name is what ties the
      // controller created in SetOnline to this executor.
      _executor = la.avdecc.ExecutorManager.getInstance().registerExecutor(_executorName, ExecutorWithDispatchQueue.create(interfaceId));
    }

    /// <summary>
    /// Unregisters the executor by its stored name, then disposes the wrapper. Does nothing when no
    /// executor exists, so calling it twice is harmless. _executorName is left unchanged.
    /// </summary>
    private void DestroyExecutor()
    {
      if (_executor != null)
      {
        la.avdecc.ExecutorManager.getInstance().destroyExecutor(_executorName);

        _executor.Dispose();
        _executor = null;
      }
    }

    /// <summary>
    /// Marks the automation controller offline first, then detaches and disposes the controller and
    /// virtual interface, and destroys the executor last, after the controller created on it is
    /// gone. Safe to call when already offline: only the automation flag is set and the executor
    /// step is skipped.
    /// </summary>
    public void SetOffline()
    {
      _automationController.setOffline(true);
      if (_controller != null)
      {
        // Unregister observer before destroying controller
        foreach (var obs in _controllerObservers.Where(obs => _controller.isObserverRegistered(obs)))
        {
          // Enumerates the stored list rather than the controller's own set, so unregistering
          // inside the loop does not change the sequence being iterated. Only observers the
          // controller reports as registered receive OnControllerOffline.
          obs.OnControllerOffline();
          _controller.unregisterObserver(obs);
        }

        // The stored observer list is kept, so the next SetOnline can register the same observers
        // again.
        _controller.Dispose();
        _controller = null;

        _virtualController?.Dispose();
        _virtualController = null;

      }

      DestroyExecutor();
    }

    /// <summary>
    /// Order matters here: the executor must be registered before Controller.create, because the
    /// controller is created with the executor's name. The controller EID is only available once
    /// create returns. Observers are attached before the automation controller goes online. Only
    /// the two library exception types are wrapped in AvdeccControllerException; any other
    /// exception propagates unchanged.
    /// </summary>
    public void SetOnline(string interfaceId)
    {
      try
      {
        CreateExecutor(interfaceId);
        _virtualController = new LaVirtualControllerInterface(_virtualControllerInterfaceDelegate);
        _controller = la.avdecc.controller.Controller.create(interfaceId, _progId, new UniqueIdentifier(), "en", null, _executorName, _virtualController);

        // The virtual interface is passed into create, so it can only learn the controller's EID
        // afterwards.
        _virtualController.ControllerEID = _controller.getControllerEID();      
      
        foreach (var observer in _controllerObservers)
        {
          _controller.registerObserver(observer);
        }

        // Done last, so the automation controller only sees a controller that already has its
        // observers.
        _automationController.setOnline(_controller);
      }
      catch (ApplicationException e) when (e is la.atdeccAutomation.Exception or la.avdecc.controller.ControllerException)
      {
        // Logged here before being rethrown as the service's own exception type, with the original
        // as its inner cause.
        _logger.Error(e);
        throw new AvdeccControllerException(e);
      }
    }

    public void RegisterAutomationObserver(AutomationController.Observer observer)
    {
      _automationController.registerObserver(observer, false);
    }

    public void UnregisterAutomationObserver(AutomationController.Observer observer)
    {
      _automationController.unregisterObserver(observer);
    }

    /// <summary>
    /// The observer is always stored, even while offline, so SetOnline registers it later. Add does
    /// not check for duplicates, so registering the same observer twice stores two wrappers.
    /// </summary>
    public void RegisterObserver(ControllerObserver observer)
    {
      var safeControllerObserver = new SafeControllerObserver(observer);
      _controllerObservers.Add(safeControllerObserver);
      if(_controller != null)
      {
        _controller.registerObserver(safeControllerObserver);
      }
    }

    /// <summary>
    /// A fresh wrapper is built for the lookup, so Remove finds the stored one only through
    /// SafeControllerObserver's equality. When nothing is removed, the controller is not touched
    /// either.
    /// </summary>
    public void UnregisterObserver(ControllerObserver observer)
    {
      var safeControllerObserver = new SafeControllerObserver(observer);
      if (_controllerObservers.Remove(safeControllerObserver))
      {
        _controller?.unregisterObserver(safeControllerObserver);
      }
    }

    #endregion

    public void SetEntityConfiguration(ulong entityId, la.atdeccAutomation.EntityConfiguration configuration)
    {
      _automationController.setEntityConfiguration(new UniqueIdentifier(entityId), configuration);
    }

    public void ResetEntityConfiguration(ulong entityId)
    {
      _automationController.removeEntityConfiguration(new UniqueIdentifier(entityId));
    }

    /// <summary>
    /// An entity the automation controller does not know is reported as Status.None instead of
    /// failing; other automation exceptions still propagate.
    /// </summary>
    public la.atdeccAutomation.EntityConfiguration.Status GetEntityConfigurationStatus(ulong entityId)
    {
      try
      {
        return _automationController.getEntityConfigurationStatus(new UniqueIdentifier(entityId));
      }
      catch (la.atdeccAutomation.Exception e) when (e.getType() == la.atdeccAutomation.Exception.Type.InvalidEntity)
      {
        return la.atdeccAutomation.EntityConfiguration.Status.None;
      }
    }

    /// <summary>
    /// Writes every controlled entity to a file, stamped with the executing assembly's version.
    /// Returns false when offline or on a real serialization error.
    /// </summary>
    public bool ExportFullNetworkState(string path, bool binary)
    {
      if (_controller != null)
      {
        var (error, msg) = _controller.serializeAllControlledEntitiesAsJson(
          path, GetJsonSerializerFlags(binary), $"Milan Manager {Assembly.GetExecutingAssembly().GetName().Version}", true);
        // Incomplete counts as success here, unlike the load methods, which accept only NoError.
        if (error == SerializationError.Incomplete || error == SerializationError.NoError)
        {
          return true;
        }

        _logger.Error($"ExportFullNetworkState failed {error} {msg}");
        return false;
      }

      _logger.Error("ExportFullNetworkState failed - controller is null");
      return false;
    }

    /// <summary>
    /// Blocking pattern shared by the setters below. The callback stores the result of
    /// DefaultHandleOutput, which also signals the handle, and the caller rethrows it after waking.
    /// Only LockedByOther and StreamIsRunning produce an exception, so other failure statuses are
    /// logged and the method returns normally. Offline, it does nothing.
    /// </summary>
    public void SetName(ulong entityId, string name)
    {
      if (_controller != null)
      {
        // Written on the callback's thread and read by this thread after the wait returns.
        Exception ex = null;
        var waitHandle = new AutoResetEvent(false);
        _logger.Debug("setEntityName " + Utils.EntityIdToHex(entityId) + " " + name);
        _controller.setEntityName(new UniqueIdentifier(entityId), new AvdeccFixedString(name),
          (entity, status) =>
          {
            ex = DefaultHandleOutput("SetEntityName", waitHandle, entityId, status);
          });

        // No timeout on this wait: if the callback never fires, the caller blocks indefinitely.
        waitHandle.WaitOne();
        if (ex is not null)
        {
          throw ex;
        }
      }
    }

    /// <summary>
    /// The duration is taken as milliseconds and wrapped in the milliseconds type the controller
    /// expects.
    /// </summary>
    public void Identify(ulong entityId, long duration)
    {
      if (_controller != null)
      {
        Exception ex = null;
        var waitHandle = new AutoResetEvent(false);
        _logger.Debug($"Identify {Utils.EntityIdToHex(entityId)} {duration}ms");
        _controller.identifyEntity(new UniqueIdentifier(entityId), new milliseconds(duration),
          (entity, status) =>
          {
            ex = DefaultHandleOutput("Identify", waitHandle, entityId, status);
          });

        waitHandle.WaitOne();
        if (ex is not null)
        {
          throw ex;
        }
      }
    }

    /// <summary>
    /// Names the cluster in the entity's current configuration. If that configuration cannot be
    /// read, for example because the entity is not controlled, no command is sent and no error is
    /// raised.
    /// </summary>
    public void SetAudioClusterName(ulong entityId, ushort clusterIndex, string newName)
    {
      if (_controller != null)
      {
        var currentConfigurationIndex = GetCurrentConfigurationIndex(entityId);
        // A null index means offline or an invalid entity guard; both cases skip the command
        // without raising an error.
        if (currentConfigurationIndex != null)
        {
          _logger.Debug($"SetAudioClusterName start");
          Exception ex = null;
          var waitHandle = new AutoResetEvent(false);
          _controller.setAudioClusterName(new UniqueIdentifier(entityId), currentConfigurationIndex.Value, clusterIndex, new AvdeccFixedString(newName),
            (entity, status) =>
            {
              ex = DefaultHandleOutput("SetAudioClusterName", waitHandle, entityId, status);
            });

          waitHandle.WaitOne();
          if (ex is not null)
          {
            throw ex;
          }
        }
      }
    }

    /// <summary>
    /// Reads the current configuration through a controlled-entity guard, which the using
    /// declaration disposes on return.
    /// </summary>
    private ushort? GetCurrentConfigurationIndex(ulong entityId)
    {
      if (_controller != null)
      {
        using var controlledEntityGuard = _controller.getControlledEntityGuard(new UniqueIdentifier(entityId));
        // An invalid guard means the controller does not hold this entity; null lets callers skip
        // the command.
        return !controlledEntityGuard.isValid() ? null : controlledEntityGuard.getCurrentConfigurationIndex();
      }
      return null;
    }

    /// <summary>
    /// Same blocking pattern as SetName, scoped to the current configuration. An unknown entity
    /// leaves ex null, so the method returns without an error.
    /// </summary>
    public void SetInputStreamName(ulong entityId, ushort streamIndex, string name)
    {
      if (_controller != null)
      {
        var waitHandle = new AutoResetEvent(false);
        Exception ex = null;
        var currentConfigurationIndex = GetCurrentConfigurationIndex(entityId);
        if (currentConfigurationIndex != null)
        {
          _controller.setStreamInputName(new UniqueIdentifier(entityId), currentConfigurationIndex.Value, streamIndex,
            new AvdeccFixedString(name), (entity, status) =>
            {
              ex = DefaultHandleOutput("SetInputStreamName", waitHandle, entityId, status);
            });
          waitHandle.WaitOne();
          if (ex is not null)
          {
            throw ex;
          }
        }
      }
    }

    /// <summary>
    /// Mirrors SetInputStreamName for output streams; the result check sits outside the index test,
    /// but ex stays null whenever no command was sent.
    /// </summary>
    public void SetOutputStreamName(ulong entityId, ushort streamIndex, string name)
    {
      if (_controller != null)
      {
        var waitHandle = new AutoResetEvent(false);
        Exception ex = null;
        var currentConfigurationIndex = GetCurrentConfigurationIndex(entityId);
        if (currentConfigurationIndex != null)
        {
          _controller.setStreamOutputName(
            new UniqueIdentifier(entityId), currentConfigurationIndex.Value, streamIndex, new AvdeccFixedString(name),
            (entity, status) =>
            {
              ex = DefaultHandleOutput("SetOutputStreamName", waitHandle, entityId, status);
            });
          waitHandle.WaitOne();
        }

        // Reached with ex still null when the configuration index was unavailable, so nothing is
        // thrown in that case.
        if (ex is not null)
        {
          throw ex;
        }
      }
    }

    /// <summary>
    /// Runs the action while holding the entity lock, and throws EntityLockedException when Lock
    /// reports failure. Unlock runs in finally only when the lock was actually taken, so a throwing
    /// action still releases it. A timeout inside Lock propagates before the action runs. Offline,
    /// the action is never run.
    /// </summary>
    private void CallActionInLock(ulong entityId, Action action)
    {
      if (_controller != null)
      {
        var locked = false;
        try
        {
          // Lock can throw AvdeccOperationTimeoutException; locked stays false then, so finally
          // skips Unlock.
          locked = Lock(entityId);
          if(locked)
          { 
            action();
          }
          else
          {
            throw new EntityLockedException(entityId);
          }
        }
        finally
        {
          if (locked)
          {
            Unlock(entityId);
          }
        }
      }
    }

    /// <summary>
    /// Goes through the automation controller, not the AVDECC controller, so it works offline. Each
    /// mapping is copied field by field into an EntityConfiguration whose only populated part is
    /// the talker configuration.
    /// </summary>
    public void SetStreamPortOutputAudioMappings(ulong entityId, IEnumerable<ControllerServiceModel.Datastore.Model.ChannelMapping> mappings)
    {
      var channelMappings = new la.atdeccAutomation.ChannelMappings();
      foreach (var channelMapping in mappings)
      {
        channelMappings.Add(new la.atdeccAutomation.ChannelMapping()
        {
          clusterIndex = channelMapping.AvbClusterIndex,
          streamChannel = channelMapping.StreamChannel,
          streamIndex = channelMapping.StreamIndex
        });
      }

      _automationController.setEntityConfiguration(new UniqueIdentifier(entityId),
        new la.atdeccAutomation.EntityConfiguration() { talkerConfiguration = new la.atdeccAutomation.EntityConfiguration.TalkerConfiguration() { channelMappings = channelMappings } });
    }

    /// <summary>
    /// Any result other than NoError fails, including Incomplete. Returns false without loading
    /// when offline.
    /// </summary>
    public bool LoadVirtualEntities(string path, bool binary)
    {
      if (_controller != null)
      {
        var (error, msg) = _controller.loadVirtualEntitiesFromJsonNetworkState(
          path, GetJsonSerializerFlags(binary), true);
        // The library's message is logged with the error code because the caller only receives a
        // boolean.
        if (error != DeserializationError.NoError)
        {
          _logger.Error($"LoadVirtualEntities failed {error} {msg}");
          return false;
        }

        return true;
      }

      _logger.Error($"LoadVirtualEntities failed - controller is not online");
      return false;
    }

    public bool LoadVirtualEntity(string path, bool binary)
    {
      if (_controller != null)
      {
        var (error, msg) = _controller.loadVirtualEntityFromJson(path, GetJsonSerializerFlags(binary));
        if (error != DeserializationError.NoError)
        {
          _logger.Error($"LoadVirtualEntity failed {error} {msg}");
          return false;
        }

        return true;
      }

      _logger.Error($"LoadVirtualEntity failed - controller is not online");
      return false;
    }

    public void UnloadVirtualEntity(ulong entityId)
    {
      _controller?.unloadVirtualEntity(new UniqueIdentifier(entityId));
    }

    /// <summary>
    /// Uses the automation controller, so it needs no online controller. Returns an empty
    /// dictionary when neither format yields any entries.
    /// </summary>
    public Dictionary<ulong, PreloadedEntityData> PreloadEntities(string tempPath)
    {
      // First Try binary
      var fileInfos = atdeccAutomation.getAnsFileInfoFromJsonNetworkState(_automationController, tempPath, GetJsonSerializerFlags(true), true);
      // An empty result from the binary read is taken to mean the file is not binary, so the same
      // path is read again as text.
      if (fileInfos.Count == 0)
      {
        fileInfos = atdeccAutomation.getAnsFileInfoFromJsonNetworkState(_automationController, tempPath, GetJsonSerializerFlags(false), true);
      }

      var res = new Dictionary<ulong, PreloadedEntityData>();

      // Dictionary.Add throws if two file entries share an entity ID.
      foreach (var (entityId, fileInfo) in fileInfos)
      {
        res.Add(entityId.getValue(), GetPreloadedEntityDataFromAnsFileInfo(entityId.getValue(), fileInfo));
      }

      return res;
    }

    /// <summary>
    /// Converts the file's configuration once and reuses it both for the preview and as the
    /// returned EntityConfiguration. BoundTalkers collects the talker IDs of listener connections,
    /// drops zero IDs and removes duplicates. For example, talkers 0x10, 0 and 0x10 give {0x10}.
    /// With no listener configuration the set is empty.
    /// </summary>
    private PreloadedEntityData GetPreloadedEntityDataFromAnsFileInfo(ulong entityId, AnsFileInfo fileInfo)
    {
      var entityConfiguration = ConfigurationConverter.Convert(entityId, fileInfo.entityConfiguration);
      var preview = new PreloadEntityPreview
      {
        EntityId = entityId,
        EntityModelId = fileInfo.entityModelID.getValue(),
        Name = fileInfo.entityName,
        VendorName = fileInfo.vendorName,
        ModelType = fileInfo.modelName,
        MacAddress = Models.MacAddressUtil.ToULong(fileInfo.macAddress),
        IsMilanCompilant = fileInfo.isMilanCompliant,
        CurrentConfigurationIndex = fileInfo.currentConfigurationIndex,
        CurrentSamplingRate = fileInfo.currentSamplingRate.getValue(),
        IsRedundant = fileInfo.isMilanRedundant,
        BoundTalkers = new HashSet<ulong>(entityConfiguration.ListenerConfiguration?.Connections
          .Select(c => c.TalkerEntityId)
          .Where(e => e is not 0) ?? Array.Empty<ulong>())
      };

      return new PreloadedEntityData(preview)
      {
        EntityConfiguration = entityConfiguration
      };
    }

    /// <summary>
    /// Every Process flag is always set, so export, load and preload all cover the same content;
    /// binary only adds BinaryFormat on top.
    /// </summary>
    private Flags GetJsonSerializerFlags(bool binary)
    {
      var flags = new Flags();
      flags.set(Flag.ProcessADP);
      flags.set(Flag.ProcessStaticModel);
      flags.set(Flag.ProcessDynamicModel);
      flags.set(Flag.ProcessMilan);
      flags.set(Flag.ProcessState);
      flags.set(Flag.ProcessStatistics);
      flags.set(Flag.ProcessCompatibility);
      flags.set(Flag.ProcessDiagnostics);
      if (binary)
      {
        flags.set(Flag.BinaryFormat);
      }

      return flags;
    }

    /// <summary>
    /// Returns true only for a Success status. It returns false when offline and for any failure,
    /// including LockedByOther, because the exception from DefaultHandleOutput is discarded here.
    /// Throws AvdeccOperationTimeoutException when no result arrives within 2000 ms.
    /// </summary>
    public bool Lock(ulong entityId)
    {
      var isLocked = false;
      if (_controller != null)
      {
        var waitHandle = new AutoResetEvent(false);
        _logger.Trace("lockEntity " + Utils.EntityIdToHex(entityId));
        _controller.lockEntity(new UniqueIdentifier(entityId), (entity, status, ownerID) =>
        {
          // The owner ID reported by the callback is ignored; only the status decides the result.
          isLocked = status == LocalEntity.AemCommandStatus.Success;
          DefaultHandleOutput("LockEntity", waitHandle, entityId, status);
        });

        // Bounded wait, unlike the name setters; on timeout, isLocked is never read.
        if (!waitHandle.WaitOne(_waitTimeoutValueMS))
        {
          throw new AvdeccOperationTimeoutException("lockEntity wait timeouted");
        }
      }

      return isLocked;
    }

    /// <summary>
    /// Same contract as Lock: true only on Success, false offline or on any failure status, and a
    /// timeout exception after 2000 ms.
    /// </summary>
    public bool Unlock(ulong entityId)
    {
      var success = false;
      if (_controller != null)
      {
        var waitHandle = new AutoResetEvent(false);
        _logger.Trace("unlockEntity " + Utils.EntityIdToHex(entityId));
        _controller.unlockEntity(new UniqueIdentifier(entityId), (entity, status, ownerID) =>
        {
          success = status == LocalEntity.AemCommandStatus.Success;
          DefaultHandleOutput("UnlockEntity", waitHandle, entityId, status);
        });

        if (!waitHandle.WaitOne(_waitTimeoutValueMS))
        {
          throw new AvdeccOperationTimeoutException("unlockEntity wait timeouted");
        }
      }

      return success;
    }

    /// <summary>
    /// Bounded-wait variant of the setter pattern. A timeout throws
    /// AvdeccOperationTimeoutException, while the later setters throw AvdeccControllerException for
    /// the same case.
    /// </summary>
    public void SetClockSource(ulong entityId, ushort clockDomainIndex, ushort clockSourceIndex)
    {
      if (_controller != null)
      {
        Exception ex = null;
        var waitHandle = new AutoResetEvent(false);
        _logger.Trace("setClockSource " + Utils.EntityIdToHex(entityId));
        _controller.setClockSource(new UniqueIdentifier(entityId), clockDomainIndex, clockSourceIndex, (entity, status) =>
        {
          ex = DefaultHandleOutput("SetClockSource", waitHandle, entityId, status);
        });
        // The timeout is checked before ex, so a late callback's result is never rethrown.
        if (!waitHandle.WaitOne(_waitTimeoutValueMS))
        {
          throw new AvdeccOperationTimeoutException("setClockSource wait timeouted");
        }

        if (ex is not null)
        {
          throw ex;
        }
      }
    }

    /// <summary>
    /// Offline, returns an empty list and sends nothing.
    /// </summary>
    public IEnumerable<IAvdeccConnection> UnbindAllStreams(ulong entityId)
    {
      if (_controller != null)
      {
        return UnbindAllStreams(_controller, entityId);
      }

      return new List<IAvdeccConnection>();
    }

    /// <summary>
    /// Collects every connection first: listener sinks that are not NotConnected, paired with the
    /// talker stream they record, and each talker's listed output connections. It then disconnects
    /// them one at a time, waits until HasAnyConnection reports none, and returns the list as
    /// Unicast connections.
    /// </summary>
    public IEnumerable<IAvdeccConnection> UnbindAllStreams(la.avdecc.controller.Controller controller, ulong entityId)
    {
      var waitHandle = new AutoResetEvent(false);
      var connectionsToDisconnect =
        new List<Tuple<StreamIdentification, StreamIdentification>>();
      // Collection happens inside the guard; the disconnect commands below are sent only after
      // this block has disposed it.
      using (var controlledEntityGuard = controller.getControlledEntityGuard(new UniqueIdentifier(entityId)))
      {
        for (ushort sinkIndex = 0; sinkIndex < controlledEntityGuard.getEntity().getListenerStreamSinks(); sinkIndex++)
        {
          var streamInputInfo = controlledEntityGuard.getSinkConnectionInformation(sinkIndex);
          if (streamInputInfo.state != StreamInputConnectionInfo.State.NotConnected)
          {
            connectionsToDisconnect.Add(new Tuple<StreamIdentification, StreamIdentification>(
              new StreamIdentification()
              {
                entityID = new UniqueIdentifier(streamInputInfo.talkerStream.entityID),
                streamIndex = streamInputInfo.talkerStream.streamIndex
              },
              new StreamIdentification()
              {
                entityID = new UniqueIdentifier(entityId),
                streamIndex = sinkIndex
              }));
          }
        }

        for (ushort talkerIndex = 0;
             talkerIndex < controlledEntityGuard.getEntity().getTalkerStreamSources();
             talkerIndex++)
        {
          var connections = controlledEntityGuard.getStreamOutputConnections(talkerIndex);
          foreach (var streamIdentification in connections)
          {
            connectionsToDisconnect.Add(new Tuple<StreamIdentification, StreamIdentification>(
              new StreamIdentification()
              {
                entityID = new UniqueIdentifier(entityId),
                streamIndex = talkerIndex
              },
              new StreamIdentification()
              {
                entityID = new UniqueIdentifier(streamIdentification.entityID),
                streamIndex = streamIdentification.streamIndex
              }));
          }
        }
      }

      foreach (var (talker, listener) in connectionsToDisconnect)
      {
        // The callback ignores the status, so a failed disconnect still moves on to the next one.
        // Only a 2000 ms timeout stops the loop, and it abandons the remaining connections.
        controller.disconnectStream(talker, listener, (entity, _, status) =>
        {
          // We want to continue even error occured
          waitHandle.Set();
        });

        if (!waitHandle.WaitOne(_waitTimeoutValueMS))
        {
          throw new AvdeccControllerException("disconnectStream wait timeouted");
        }
      }

      // handle expired STREAMING_WAIT frame
      if (connectionsToDisconnect.Any())
      {
        // Skipped when nothing was disconnected. Otherwise the predicate is re-evaluated through
        // Utils.WaitUntil, logging each try number, until the entity shows no connections.
        Utils.WaitUntil(20, 100, (tryNo) =>
        {
          _logger.Debug($"Wait after unbind all. TryNo{tryNo}");
          return !HasAnyConnection(controller, entityId);
        });
      }

      // Item1 is the talker side and Item2 the listener side, matching how both loops built the
      // pairs; the connection type is always reported as Unicast.
      return connectionsToDisconnect.Select(tuple =>
      {
        var listener = tuple.Item2;
        var talker = tuple.Item1;
        return new AvdeccConnection(
          listenerEntityId: listener.entityID.getValue(),
          listenerStreamIndex: listener.streamIndex,
          talkerEntityId: talker.entityID.getValue(),
          talkerStreamIndex: talker.streamIndex,
          AvdeccConnectionType.Unicast);
      });
    }

    /// <summary>
    /// True when any listener sink is still connected, or when any talker's StreamStart and
    /// StreamStop counters both exist and differ. For example, start 5 and stop 4 counts as
    /// running, while 5 and 5 does not. A talker missing either counter is treated as stopped.
    /// </summary>
    private bool HasAnyConnection(la.avdecc.controller.Controller controller, ulong entityId)
    {
      using var controlledEntityGuard = controller.getControlledEntityGuard(new UniqueIdentifier(entityId));

      for (ushort sinkIndex = 0; sinkIndex < controlledEntityGuard.getEntity().getListenerStreamSinks(); sinkIndex++)
      {
        var streamInputInfo = controlledEntityGuard.getSinkConnectionInformation(sinkIndex);
        if (streamInputInfo.state != StreamInputConnectionInfo.State.NotConnected)
        {
          return true;
        }
      }

      for (ushort talkerIndex = 0; talkerIndex < controlledEntityGuard.getEntity().getTalkerStreamSources(); talkerIndex++)
      {
        // Reads the counters from the entity's current configuration; the counter dictionary may
        // lack either key, which the next check handles.
        var streamOutputCounters = controlledEntityGuard.getStreamOutputNode(controlledEntityGuard.getCurrentConfigurationIndex(), talkerIndex).dynamicModel.counters;
        if (streamOutputCounters.ContainsKey(StreamOutputCounterValidFlag.StreamStart) && streamOutputCounters.ContainsKey(StreamOutputCounterValidFlag.StreamStop))
        {
          var isRunning = streamOutputCounters[StreamOutputCounterValidFlag.StreamStart] != streamOutputCounters[StreamOutputCounterValidFlag.StreamStop];
          if (isRunning)
          {
            _logger.Trace($"Stream {talkerIndex} is running - wait");
            return isRunning; 
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Disconnects all of the entity's streams before sending the configuration change; the
    /// returned connection list is discarded. A timeout during that unbinding propagates, and the
    /// configuration is then never sent.
    /// </summary>
    public void SetConfiguration(ulong entityId, ushort configurationIndex)
    {
      if (_controller != null)
      {
        var waitHandle = new AutoResetEvent(false);
        _logger.Trace("SetConfiguration " + Utils.EntityIdToHex(entityId));
        // It's recomended to disconnecet all streams before changing configuration
        UnbindAllStreams(_controller, entityId);

        // From here on, same bounded-wait pattern as SetClockSource, but a timeout throws
        // AvdeccControllerException.
        Exception ex = null;
        _controller.setConfiguration(new UniqueIdentifier(entityId), configurationIndex, (entity, status) =>
            {
              ex = DefaultHandleOutput("SetConfiguration", waitHandle, entityId, status);
            });

        if (!waitHandle.WaitOne(_waitTimeoutValueMS))
        {
          throw new AvdeccControllerException("SetConfiguration wait timeouted");
        }

        if (ex is not null)
        {
          throw ex;
        }
      }
    }
    
    /// <summary>
    /// Wraps the raw rate in SamplingRate and applies it to the given audio unit, with a bounded
    /// wait and the shared status handling.
    /// </summary>
    public void SetAudioUnitSamplingRate(ulong entityId, ushort audioUnitIndex, UInt32 samplingRate)
    {
      if (_controller != null)
      {
        var waitHandle = new AutoResetEvent(false);

        Exception ex = null;
        _logger.Trace($"SetAudioUnitSamplingRate {Utils.EntityIdToHex(entityId)} index={audioUnitIndex} SR={samplingRate}");
        _controller.setAudioUnitSamplingRate(new UniqueIdentifier(entityId), audioUnitIndex, new SamplingRate(samplingRate), (entity, status) =>
        {
          ex = DefaultHandleOutput("SetAudioUnitSamplingRate", waitHandle, entityId, status);
        });

        if (!waitHandle.WaitOne(_waitTimeoutValueMS))
        {
          throw new AvdeccControllerException("SetAudioUnitSamplingRate wait timeouted");
        }

        if (ex is not null)
        {
          throw ex;
        }
      }
    }

    /// <summary>
    /// Wraps the raw value in StreamFormat, logging it in hex; same bounded-wait handling as the
    /// sampling rate setter.
    /// </summary>
    public void SetOutputStreamFormat(ulong entityId, ushort index, ulong streamFormat)
    {
      if (_controller != null)
      {
        var waitHandle = new AutoResetEvent(false);

        Exception ex = null;
        _logger.Trace($"SetOutputStreamFormat {Utils.EntityIdToHex(entityId)} index={index} StreamFormat=0x{streamFormat:X}");
        _controller.setStreamOutputFormat(new UniqueIdentifier(entityId), index, new StreamFormat(streamFormat), (entity, status) =>
        {
          ex = DefaultHandleOutput("SetOutputStreamFormat", waitHandle, entityId, status);
        });

        if (!waitHandle.WaitOne(_waitTimeoutValueMS))
        {
          throw new AvdeccControllerException("SetOutputStreamFormat wait timeouted");
        }

        if (ex is not null)
        {
          throw ex;
        }
      }
    }

    /// <summary>
    /// The start-upload step runs synchronously on the caller's thread. Its timeouts and
    /// lock/stream-running exceptions are thrown directly rather than through the returned Task.
    /// Any other non-success status reports FinishedStartUploadMemoryObject and returns a 100 ms
    /// delay task. On Success, writing and store-and-reboot continue on a Task.Run task. Offline,
    /// returns a completed task.
    /// </summary>
    public Task PerformFirmwareUpgrade(ulong entityId, FirmwareUpgradeMemoryObject descriptor, byte[] bytes,
      IProgress<FirmwareUpgradeProgressData> progressHandle, CancellationToken cancellationToken = default)
    {
      if (_controller != null)
      {
        var startUploadWaitHandle = new AutoResetEvent(false);
        var entityUniqueId = new UniqueIdentifier(entityId);

        Exception ex = null;
        // Reported before the command is sent, so the progress sink sees the start even if the
        // command then times out.
        progressHandle.Report(new FirmwareUpgradeProgressData(FirmwareUpgradeProgressState.StartedStartUploadMemoryObject, 0));
        // Starts as a non-success value; only the callback can set it to Success.
        var startUploadMemoryStatus = LocalEntity.AemCommandStatus.InternalError;
        _controller.startUploadMemoryObjectOperation(entityUniqueId, descriptor.DescriptorIndex, (ulong)bytes.Length,(entity, status, _) =>
        {
          startUploadMemoryStatus = status;
          ex = DefaultHandleOutput("startUploadMemoryObjectOperation", startUploadWaitHandle, entityId, status);
        });

        if (!startUploadWaitHandle.WaitOne(_waitTimeoutValueMS))
        {
          throw new AvdeccControllerException("startUploadMemoryObjectOperation wait timeouted");
        }

        if (ex is not null)
        {
          throw ex;
        }
        
        // Failure statuses other than the two mapped to exceptions are handled here, without
        // throwing.
        if (startUploadMemoryStatus != LocalEntity.AemCommandStatus.Success)
        {
          progressHandle.Report(new FirmwareUpgradeProgressData(FirmwareUpgradeProgressState.FinishedStartUploadMemoryObject, 0));
          return Task.Delay(100);
        }

        // The token is passed to Task.Run too, so a token already cancelled before the task starts
        // leaves it cancelled without running the write.
        return Task.Run(async () =>
          {
            await WriteMemoryObjectAndStoreWithRestart(entityId, descriptor, bytes, progressHandle, cancellationToken);
          },
          cancellationToken);
      }

      return Task.CompletedTask;
    }

    /// <summary>
    /// Bounded wait with the shared status handling; only LockedByOther and StreamIsRunning are
    /// rethrown.
    /// </summary>
    public void Reboot(ulong entityId)
    {
      var waitHandle = new AutoResetEvent(false);

      Exception ex = null;
      _logger.Trace("reboot " + Utils.EntityIdToHex(entityId));
      _controller?.reboot(new UniqueIdentifier(entityId), (entity, status) =>
      {
        ex = DefaultHandleOutput("reboot", waitHandle, entityId, status);
      });
      
      
      if (!waitHandle.WaitOne(_waitTimeoutValueMS))
      {
        throw new AvdeccControllerException("reboot wait timeouted");
      }

      if (ex is not null)
      {
        throw ex;
      }
    }

    #endregion
    
    /// <summary>
    /// Runs two phases. It first writes the image to the descriptor's start address and waits for
    /// the result without a timeout. It stops after a 100 ms delay if the write did not succeed.
    /// Otherwise it starts store-and-reboot, tracks it through a StoreOperationObserver, and waits
    /// until that phase reports its outcome.
    /// </summary>
    private async Task WriteMemoryObjectAndStoreWithRestart(ulong entityId, FirmwareUpgradeMemoryObject descriptor, byte[] bytes, IProgress<FirmwareUpgradeProgressData> progressHandle, CancellationToken cancellationToken)
    {
      var entityUniqueId = new UniqueIdentifier(entityId);
      var waitHandle = new AutoResetEvent(false);
      var memoryBuffer = new MemoryBuffer(bytes, (UInt32)bytes.Length);
      _logger.Debug($"Start writeDeviceMemory {Utils.EntityIdToHex(entityId)} startAddress={descriptor.StartAddress:X}memoryBuffer size{memoryBuffer.size()}");
      
      progressHandle.Report(new FirmwareUpgradeProgressData(FirmwareUpgradeProgressState.StartedWriteDeviceMemory, 0));
      var lastStatus = LocalEntity.AaCommandStatus.InternalError;
      // Starting one step below zero lets the first callback above 0 report. Trace with step 0.1:
      // progress 0.05 beats -0.1 + 0.1 = 0, so it is reported and lastProgress becomes 0.05. The
      // next report then needs progress above 0.15.
      var lastProgress = -_firmwareUpgradeProgressStep;
      _controller.writeDeviceMemory(entityUniqueId, descriptor.StartAddress, memoryBuffer, (entity, progress) =>
      {
        if (lastProgress + _firmwareUpgradeProgressStep < progress)
        {
          progressHandle.Report(new FirmwareUpgradeProgressData(FirmwareUpgradeProgressState.StartedWriteDeviceMemory, progress));
          lastProgress = progress;
        }

        // The progress callback's return value passes the token's cancellation state back to the
        // controller on every update.
        return cancellationToken.IsCancellationRequested;
      }, (entity, status) =>
      {
        lastStatus = status;
        if (status == LocalEntity.AaCommandStatus.Success)
        {
          progressHandle.Report(new FirmwareUpgradeProgressData(FirmwareUpgradeProgressState.FinishedWriteDeviceMemory, 0));
        }
        else
        {
          progressHandle.Report(new FirmwareUpgradeProgressData(FirmwareUpgradeProgressState.ErrorWriteDeviceMemory, 0));
        }

        DefaultHandleOutput("writeDeviceMemory", waitHandle, entityId, status);
      });

      // No timeout: this waits until the write's result callback fires.
      waitHandle.WaitOne();
      
      // If write failed, do not go for store and restart.
      // NOTE: Wait a little bit to simulate finish due to async operation from ACMP & Other
      if (lastStatus != LocalEntity.AaCommandStatus.Success)
      {
        await Task.Delay(100);
        return;
      }
      
      var storeAndRebootWaitHandle = new AutoResetEvent(false);
      // Registered on the controller before the store command is sent; its progress updates are
      // reported under FinishedWriteDeviceMemory.
      var observer = new StoreOperationObserver(entityId);
      observer.ProgressUpdated += (s, progress) =>
      {
        progressHandle.Report(new FirmwareUpgradeProgressData(FirmwareUpgradeProgressState.FinishedWriteDeviceMemory, progress));
      };
      _controller.registerObserver(observer);
      
      // The operation ID is only known in this callback, so it is handed to the observer here.
      _controller.startStoreAndRebootMemoryObjectOperation(entityUniqueId, descriptor.DescriptorIndex, (entity, status, operationId) =>
      {
        // On Success, completion is left to the observer's Finished event, which reports Finished
        // at 100 or Error and releases the wait. On failure, Error is reported and the wait
        // released at once.
        observer.OperationId = operationId;

        if (status == LocalEntity.AemCommandStatus.Success)
        {
          observer.Finished += (s, success) =>
          {
            progressHandle.Report(!success ? new FirmwareUpgradeProgressData(FirmwareUpgradeProgressState.Error, 0) : new FirmwareUpgradeProgressData(FirmwareUpgradeProgressState.Finished, 100));
            storeAndRebootWaitHandle.Set();
          };
        }
        else
        {
          progressHandle.Report(new FirmwareUpgradeProgressData(FirmwareUpgradeProgressState.Error, 0));
          storeAndRebootWaitHandle.Set();
        }
        
        // Passed no handle, so this call only logs; its returned exception is discarded.
        DefaultHandleOutput("startStoreAndReboot", null, entityId, status);
      });
      
      // No timeout: released either by a failed start status or by the observer's Finished event.
      storeAndRebootWaitHandle.WaitOne();
      
      // NOTE: Wait a little bit to simulate finish due to async operation from ACMP & Other
      await Task.Delay(100);

      // Unregisters only if still registered, then disposes the observer in every path that
      // reaches this point.
      if (_controller.isObserverRegistered(observer))
      {
        _controller.unregisterObserver(observer);
      }

      observer.Dispose();
    }

    /// <summary>
    /// Overload for AA command results, used by the memory write. It only logs the status and
    /// signals the handle, if one is given; it never produces an exception.
    /// </summary>
    private void DefaultHandleOutput(string operation, AutoResetEvent? waitHandle, ulong entityId, LocalEntity.AaCommandStatus status)
    {
      if (status == LocalEntity.AaCommandStatus.Success)
      {
        _logger.Trace($"{operation} {Utils.EntityIdToHex(entityId)} finished {LocalEntity.statusToString(status)}");
      }
      else
      {
        _logger.Error($"{operation} {Utils.EntityIdToHex(entityId)} failed with {LocalEntity.statusToString(status)}");
      }

      waitHandle?.Set();
    }

    /// <summary>
    /// Overload for AEM command results. It logs the status, maps a failure to an exception for
    /// LockedByOther and StreamIsRunning only, and returns null for every other status. It signals
    /// the handle, if one is given, as its last step before returning.
    /// </summary>
    private Exception? DefaultHandleOutput(string operation, AutoResetEvent? waitHandle, ulong entityId, LocalEntity.AemCommandStatus status)
    {
      Exception? ex = null;
      
      if (status == LocalEntity.AemCommandStatus.Success)
      {
        _logger.Trace($"{operation} {Utils.EntityIdToHex(entityId)} finished {LocalEntity.statusToString(status)}");
      }
      else
      {
        _logger.Error($"{operation} {Utils.EntityIdToHex(entityId)} failed with {LocalEntity.statusToString(status)}");
        // Any other failure status maps to null, so callers that rethrow ex treat it as a logged
        // but non-fatal result.
        ex = status switch
        {
          LocalEntity.AemCommandStatus.LockedByOther => new EntityLockedException(entityId),
          LocalEntity.AemCommandStatus.StreamIsRunning => new StreamIsRunningException(entityId),
          _ => null
        };
      }

      waitHandle?.Set();

      return ex;
    }
  }
}
