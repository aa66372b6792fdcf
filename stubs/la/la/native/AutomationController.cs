// Stands in for the native AVDECC controller library: the automation controller.
using System;
using System.Collections.Generic;
using System.Linq;
using AemStatus = la.avdecc.entity.LocalEntity.AemCommandStatus;
using ConfigurationError = la.atdeccAutomation.EntityConfiguration.Error;
using ConnectionState = la.avdecc.entity.model.StreamInputConnectionInfo.State;
using ControlStatus = la.avdecc.entity.LocalEntity.ControlStatus;
using PendingReason = la.atdeccAutomation.EntityConfiguration.PendingReason;
using Status = la.atdeccAutomation.EntityConfiguration.Status;
using Step = la.atdeccAutomation.EntityConfiguration.ProcessingStep;

namespace la.native {

/// <summary>
/// Automation controller: keeps the configuration wanted for each entity, applies it to the entity
/// through the controller it was put online with, and reports status, processing steps, pending reasons
/// and errors to the registered observers. A configuration waits (Pending) while its entity is offline
/// (reason Offline) or while a talker its listener side binds to is offline (reason TalkerOffline, the
/// talkers as parameters), and is applied when they come online; it is applied again whenever its entity
/// comes back online. Applying runs on the calling thread: Processing, then the steps, then Applied, or
/// Error with the error.
/// </summary>
internal class AutomationController {
  private readonly object _lock = new object();
  private readonly List<AutomationControllerObserver> _observers = new List<AutomationControllerObserver>();
  private readonly Dictionary<ulong, EntityConfiguration> _configurations = new Dictionary<ulong, EntityConfiguration>();
  private readonly Dictionary<ulong, Status> _statuses = new Dictionary<ulong, Status>();
  private readonly Dictionary<ulong, (PendingReason Reason, List<ulong> Parameters)> _pendingReasons = new Dictionary<ulong, (PendingReason, List<ulong>)>();
  private readonly AutomationEntityObserver _entityObserver;

  public AutomationController() {
    _entityObserver = new AutomationEntityObserver(this);
  }

  /// <summary>
  /// The controller this automation works on while online.
  /// </summary>
  public Controller? Controller { get; private set; }

  /// <summary>
  /// Whether a controller is attached.
  /// </summary>
  public bool IsOnline => Controller != null;

  /// <summary>
  /// Attaches the controller; configurations of its entities that wait are applied.
  /// </summary>
  public void SetOnline(Controller controller) {
    Controller = controller;
    controller.RegisterObserver(_entityObserver);
  }

  /// <summary>
  /// Detaches the controller, and forgets every configuration if asked to.
  /// </summary>
  public void SetOffline(bool removeAllEntityConfigurations) {
    Controller?.UnregisterObserver(_entityObserver);
    Controller = null;
    if (removeAllEntityConfigurations) {
      List<ulong> removed;
      lock (_lock) {
        removed = _configurations.Keys.ToList();
        _configurations.Clear();
        _statuses.Clear();
        _pendingReasons.Clear();
      }
      foreach (var entityId in removed) {
        NotifyStatus(entityId, Status.None);
      }
    }
  }

  /// <summary>
  /// Adds an observer; with <paramref name="triggerEvents"/> it is told the status of every configuration.
  /// </summary>
  public void Register(AutomationControllerObserver observer, bool triggerEvents) {
    List<KeyValuePair<ulong, Status>> statuses;
    lock (_lock) {
      if (!_observers.Contains(observer)) {
        _observers.Add(observer);
      }
      statuses = _statuses.ToList();
    }
    if (triggerEvents) {
      foreach (var (entityId, status) in statuses) {
        TellStatus(observer, entityId, status);
      }
    }
  }

  /// <summary>
  /// Removes an observer.
  /// </summary>
  public void Unregister(AutomationControllerObserver observer) {
    lock (_lock) {
      _observers.Remove(observer);
    }
  }

  /// <summary>
  /// Stores the configuration wanted for an entity (replacing the earlier one) and applies it, or lets it
  /// wait while the entity or a talker it binds to is offline.
  /// </summary>
  public void SetEntityConfiguration(ulong entityId, EntityConfiguration configuration) {
    lock (_lock) {
      _configurations[entityId] = configuration;
    }
    Apply(entityId);
  }

  /// <summary>
  /// Forgets the configuration of an entity.
  /// </summary>
  public void RemoveEntityConfiguration(ulong entityId) {
    bool removed;
    lock (_lock) {
      removed = _configurations.Remove(entityId);
      _statuses.Remove(entityId);
      _pendingReasons.Remove(entityId);
    }
    if (removed) {
      NotifyStatus(entityId, Status.None);
    }
  }

  /// <summary>
  /// Status of the configuration of an entity; an entity that is neither configured nor known to the
  /// controller is an error.
  /// </summary>
  public Status GetEntityConfigurationStatus(ulong entityId) {
    lock (_lock) {
      if (_statuses.TryGetValue(entityId, out var status)) {
        return status;
      }
    }
    if (Controller?.GetEntity(entityId) == null) {
      throw new la.atdeccAutomation.Exception(la.atdeccAutomation.Exception.Type.InvalidEntity, $"Unknown entity 0x{entityId:X16}");
    }
    return Status.None;
  }

  /// <summary>
  /// The configuration wanted for an entity, or null.
  /// </summary>
  public EntityConfiguration? GetEntityConfiguration(ulong entityId) {
    lock (_lock) {
      return _configurations.TryGetValue(entityId, out var configuration) ? configuration : null;
    }
  }

  /// <summary>
  /// An entity came online: its own configuration, and those waiting for it as a talker, are applied.
  /// </summary>
  public void OnEntityOnline(ulong entityId) {
    List<ulong> waiting;
    lock (_lock) {
      waiting = _configurations.Keys.Where(id => id == entityId
                                                 || (_pendingReasons.TryGetValue(id, out var pending) && pending.Reason == PendingReason.TalkerOffline && pending.Parameters.Contains(entityId)))
                               .ToList();
    }
    foreach (var id in waiting) {
      Apply(id);
    }
  }

  /// <summary>
  /// An entity went offline: its configuration waits for it to come back.
  /// </summary>
  public void OnEntityOffline(ulong entityId) {
    if (GetEntityConfiguration(entityId) != null) {
      Wait(entityId, PendingReason.Offline, new List<ulong>());
    }
  }

  /// <summary>
  /// Applies the configuration of an entity, or lets it wait.
  /// </summary>
  private void Apply(ulong entityId) {
    var configuration = GetEntityConfiguration(entityId);
    var controller = Controller;
    if (configuration == null) {
      return;
    }
    var entity = controller?.GetEntity(entityId);
    if (controller == null || entity == null) {
      Wait(entityId, PendingReason.Offline, new List<ulong>());
      return;
    }
    var offlineTalkers = configuration.ListenerConfiguration?.TalkerIdentifications.Values
                                      .Select(t => t.EntityID).Where(id => id.IsValid() && controller.GetEntity(id.Value) == null)
                                      .Select(id => id.Value).Distinct().ToList() ?? new List<ulong>();
    if (offlineTalkers.Count > 0) {
      Wait(entityId, PendingReason.TalkerOffline, offlineTalkers);
      return;
    }
    SetPendingReason(entityId, PendingReason.None, new List<ulong>());
    SetStatus(entityId, Status.Processing);
    var error = ApplySteps(controller, entity, configuration);
    NotifyStep(entityId, Step.None);
    if (error != ConfigurationError.NoError) {
      foreach (var observer in Observers()) {
        observer.Error?.Invoke(NativeHandles.Own(new UniqueIdentifier(entityId)), (int)error);
      }
      SetStatus(entityId, Status.Error);
      return;
    }
    SetStatus(entityId, Status.Applied);
  }

  /// <summary>
  /// The steps of a configuration, in order: entity name, cluster names, clock source; on the talker side
  /// stream names, formats (listeners disconnected meanwhile), presentation times and output mappings; on
  /// the listener side stream names, bindings and unbindings, and input mappings. Only what differs from
  /// the entity changes.
  /// </summary>
  private ConfigurationError ApplySteps(Controller controller, ControlledEntity entity, EntityConfiguration configuration) {
    var entityId = entity.EntityId;
    var configurationIndex = entity.GetCurrentConfigurationIndex();
    var current = entity.GetCurrentConfigurationNode();
    if (configuration.EntityName != null && configuration.EntityName.Value != entity.EntityNode.DynamicModel.EntityName.Value) {
      NotifyStep(entityId, Step.SetEntityName);
      if (controller.ChangeEntityName(entity, configuration.EntityName.Value) != AemStatus.Success) {
        return ConfigurationError.InternalError;
      }
    }
    foreach (var (clusterIndex, name) in configuration.ClusterNames) {
      var cluster = current.AudioUnits.Values.SelectMany(u => u.StreamPortInputs.Values.Concat(u.StreamPortOutputs.Values))
                           .Select(p => p.AudioClusters.TryGetValue(clusterIndex, out var c) ? c : null).FirstOrDefault(c => c != null);
      if (cluster?.DynamicModel.ObjectName.Value == name.Value) {
        continue;
      }
      NotifyStep(entityId, Step.SetClusterName);
      var status = controller.ChangeAudioClusterName(entity, configurationIndex, clusterIndex, name.Value);
      if (status != AemStatus.Success) {
        return status == AemStatus.NoSuchDescriptor ? ConfigurationError.NoSuchIndex : ConfigurationError.InternalError;
      }
    }
    if (configuration.ClockSource is { } clockSource && clockSource != la.atdeccAutomation.ClockSource.None && clockSource != la.atdeccAutomation.ClockSource.Unknown) {
      var clockSourceIndex = NetworkState.ClockSourceIndexOf(current, clockSource);
      if (clockSourceIndex == null) {
        return ConfigurationError.NoSuchClockSource;
      }
      if (current.ClockDomains[0].DynamicModel.ClockSourceIndex != clockSourceIndex) {
        NotifyStep(entityId, Step.SetClockSource);
        if (controller.ChangeClockSource(entity, 0, clockSourceIndex.Value) != AemStatus.Success) {
          return ConfigurationError.InternalError;
        }
      }
    }
    if (configuration.TalkerConfiguration is { } talker) {
      var error = ApplyTalker(controller, entity, talker);
      if (error != ConfigurationError.NoError) {
        return error;
      }
    }
    if (configuration.ListenerConfiguration is { } listener) {
      return ApplyListener(controller, entity, listener);
    }
    return ConfigurationError.NoError;
  }

  private ConfigurationError ApplyTalker(Controller controller, ControlledEntity entity, TalkerConfiguration talker) {
    var entityId = entity.EntityId;
    var configurationIndex = entity.GetCurrentConfigurationIndex();
    var outputs = entity.GetCurrentConfigurationNode().StreamOutputs;
    foreach (var (streamIndex, name) in talker.StreamNames) {
      if (!outputs.TryGetValue(streamIndex, out var stream)) {
        return ConfigurationError.NoSuchIndex;
      }
      if (stream.DynamicModel.ObjectName.Value != name.Value) {
        NotifyStep(entityId, Step.SetOutputStreamName);
        if (controller.ChangeStreamOutputName(entity, configurationIndex, streamIndex, name.Value) != AemStatus.Success) {
          return ConfigurationError.InternalError;
        }
      }
    }
    foreach (var (streamIndex, format) in talker.StreamFormats) {
      if (!outputs.TryGetValue(streamIndex, out var stream)) {
        return ConfigurationError.NoSuchIndex;
      }
      if (stream.StaticModel.Formats.All(f => f.Value != format.Value)) {
        return ConfigurationError.UnsupportedOutputStreamFormat;
      }
      if (stream.DynamicModel.StreamFormat.Value == format.Value) {
        continue;
      }
      var listeners = stream.DynamicModel.Connections.Select(c => (c.EntityID.Value, c.StreamIndex)).ToList();
      if (listeners.Count > 0) {
        NotifyStep(entityId, Step.DisconnectListeners);
        foreach (var (listenerId, listenerStream) in listeners) {
          controller.Disconnect(entityId, streamIndex, listenerId, listenerStream);
        }
      }
      NotifyStep(entityId, Step.SetOutputStreamFormat);
      if (controller.ChangeStreamOutputFormat(entity, streamIndex, format.Value) != AemStatus.Success) {
        return ConfigurationError.InternalError;
      }
      if (listeners.Count > 0) {
        NotifyStep(entityId, Step.SetListenersInputStreamFormats);
        foreach (var (listenerId, listenerStream) in listeners) {
          if (controller.GetEntity(listenerId) is { } listener) {
            controller.ChangeStreamInputFormat(listener, listenerStream, format.Value);
          }
        }
        NotifyStep(entityId, Step.ReconnectListenersInputStreams);
        foreach (var (listenerId, listenerStream) in listeners) {
          controller.Connect(entityId, streamIndex, listenerId, listenerStream);
        }
      }
    }
    foreach (var (streamIndex, time) in talker.StreamPresentationTimes) {
      if (!outputs.TryGetValue(streamIndex, out var stream)) {
        return ConfigurationError.NoSuchIndex;
      }
      if (stream.DynamicModel.StreamDynamicInfo?.MsrpAccumulatedLatency != (uint)time.Count) {
        NotifyStep(entityId, Step.SetOutputStreamLatency);
        if (controller.ChangePresentationTime(entity, streamIndex, time.Count) != AemStatus.Success) {
          return ConfigurationError.InternalError;
        }
      }
    }
    if (talker.ChannelMappings != null) {
      return ApplyMappings(controller, entity, false, talker.ChannelMappings) ? ConfigurationError.NoError : ConfigurationError.InvalidOutputChannelMappings;
    }
    return ConfigurationError.NoError;
  }

  private ConfigurationError ApplyListener(Controller controller, ControlledEntity entity, ListenerConfiguration listener) {
    var entityId = entity.EntityId;
    var configurationIndex = entity.GetCurrentConfigurationIndex();
    var inputs = entity.GetCurrentConfigurationNode().StreamInputs;
    foreach (var (streamIndex, name) in listener.StreamNames) {
      if (!inputs.TryGetValue(streamIndex, out var stream)) {
        return ConfigurationError.NoSuchIndex;
      }
      if (stream.DynamicModel.ObjectName.Value != name.Value) {
        NotifyStep(entityId, Step.SetInputStreamName);
        if (controller.ChangeStreamInputName(entity, configurationIndex, streamIndex, name.Value) != AemStatus.Success) {
          return ConfigurationError.InternalError;
        }
      }
    }
    foreach (var (streamIndex, talkerStream) in listener.TalkerIdentifications) {
      if (!inputs.TryGetValue(streamIndex, out var input)) {
        return ConfigurationError.NoSuchIndex;
      }
      var info = input.DynamicModel.ConnectionInfo;
      var connected = info.State != ConnectionState.NotConnected;
      if (!talkerStream.EntityID.IsValid()) {
        if (connected) {
          NotifyStep(entityId, Step.DisconnectStream);
          controller.Disconnect(info.TalkerStream.EntityID.Value, info.TalkerStream.StreamIndex, entityId, streamIndex);
        }
        continue;
      }
      if (talkerStream.EntityID.Value == entityId) {
        return ConfigurationError.LoopbackNotSupported;
      }
      if (connected && info.TalkerStream.EntityID.Value == talkerStream.EntityID.Value && info.TalkerStream.StreamIndex == talkerStream.StreamIndex) {
        continue;
      }
      var talker = controller.GetEntity(talkerStream.EntityID.Value);
      if (talker == null || !talker.GetCurrentConfigurationNode().StreamOutputs.TryGetValue(talkerStream.StreamIndex, out var output)) {
        return ConfigurationError.NoSuchIndex;
      }
      if (connected) {
        NotifyStep(entityId, Step.DisconnectStream);
        controller.Disconnect(info.TalkerStream.EntityID.Value, info.TalkerStream.StreamIndex, entityId, streamIndex);
      }
      var format = output.DynamicModel.StreamFormat.Value;
      if (input.DynamicModel.StreamFormat.Value != format) {
        if (input.StaticModel.Formats.All(f => f.Value != format)) {
          return ConfigurationError.ListenerStreamFormatNotSupported;
        }
        NotifyStep(entityId, Step.SetInputStreamFormat);
        if (controller.ChangeStreamInputFormat(entity, streamIndex, format) != AemStatus.Success) {
          return ConfigurationError.InternalError;
        }
      }
      NotifyStep(entityId, Step.ConnectStream);
      if (controller.Connect(talkerStream.EntityID.Value, talkerStream.StreamIndex, entityId, streamIndex) != ControlStatus.Success) {
        return ConfigurationError.InternalError;
      }
    }
    if (listener.ChannelMappings != null) {
      return ApplyMappings(controller, entity, true, listener.ChannelMappings) ? ConfigurationError.NoError : ConfigurationError.InvalidInputChannelMappings;
    }
    return ConfigurationError.NoError;
  }

  /// <summary>
  /// Makes the dynamic maps of the input or output stream ports of the current configuration hold exactly
  /// the wanted mappings: those not wanted are removed, then the missing ones added. False when a mapping
  /// names a cluster that no such stream port with a dynamic map holds.
  /// </summary>
  private bool ApplyMappings(Controller controller, ControlledEntity entity, bool input, List<ChannelMapping> wanted) {
    var ports = entity.GetCurrentConfigurationNode().AudioUnits.Values.SelectMany(u => input ? u.StreamPortInputs : u.StreamPortOutputs)
                      .Where(p => p.Value.StaticModel.HasDynamicAudioMap).ToList();
    var byPort = new Dictionary<ushort, List<AudioMapping>>();
    foreach (var mapping in wanted) {
      var port = ports.FirstOrDefault(p => mapping.ClusterIndex >= p.Value.StaticModel.BaseCluster && mapping.ClusterIndex < p.Value.StaticModel.BaseCluster + p.Value.StaticModel.NumberOfClusters);
      if (port.Value == null) {
        return false;
      }
      if (!byPort.TryGetValue(port.Key, out var list)) {
        byPort[port.Key] = list = new List<AudioMapping>();
      }
      list.Add(new AudioMapping { StreamIndex = mapping.StreamIndex, StreamChannel = mapping.StreamChannel, ClusterOffset = (ushort)(mapping.ClusterIndex - port.Value.StaticModel.BaseCluster) });
    }
    var entityId = entity.EntityId;
    foreach (var (portIndex, port) in ports) {
      var target = byPort.TryGetValue(portIndex, out var list) ? list : new List<AudioMapping>();
      var remove = port.DynamicModel.DynamicAudioMap.Where(m => !target.Any(t => Controller.Same(t, m))).ToList();
      var add = target.Where(t => !port.DynamicModel.DynamicAudioMap.Any(m => Controller.Same(t, m))).ToList();
      if (remove.Count > 0) {
        NotifyStep(entityId, input ? Step.RemoveInputChannelMappings : Step.RemoveOutputChannelMappings);
        if (controller.ChangeAudioMappings(entity, input, portIndex, remove, false) != AemStatus.Success) {
          return false;
        }
      }
      if (add.Count > 0) {
        NotifyStep(entityId, input ? Step.AddInputChannelMappings : Step.AddOutputChannelMappings);
        if (controller.ChangeAudioMappings(entity, input, portIndex, add, true) != AemStatus.Success) {
          return false;
        }
      }
    }
    return true;
  }

  /// <summary>
  /// The configuration waits: status Pending with its reason.
  /// </summary>
  private void Wait(ulong entityId, PendingReason reason, List<ulong> parameters) {
    SetPendingReason(entityId, reason, parameters);
    SetStatus(entityId, Status.Pending);
  }

  private void SetStatus(ulong entityId, Status status) {
    lock (_lock) {
      if (!_configurations.ContainsKey(entityId) || (_statuses.TryGetValue(entityId, out var old) && old == status)) {
        return;
      }
      _statuses[entityId] = status;
    }
    NotifyStatus(entityId, status);
  }

  private void SetPendingReason(ulong entityId, PendingReason reason, List<ulong> parameters) {
    lock (_lock) {
      var old = _pendingReasons.TryGetValue(entityId, out var pending) ? pending : (PendingReason.None, new List<ulong>());
      if (old.Item1 == reason && old.Item2.SequenceEqual(parameters)) {
        return;
      }
      _pendingReasons[entityId] = (reason, parameters);
    }
    NotifyPendingReason(entityId, reason, parameters);
  }

  /// <summary>
  /// Records a new status and tells every observer.
  /// </summary>
  public void NotifyStatus(ulong entityId, Status status) {
    foreach (var observer in Observers()) {
      TellStatus(observer, entityId, status);
    }
  }

  /// <summary>
  /// Tells every observer why a configuration waits; the parameters are the entities it waits for.
  /// </summary>
  public void NotifyPendingReason(ulong entityId, la.atdeccAutomation.EntityConfiguration.PendingReason reason, IEnumerable<ulong> parameters) {
    var list = parameters.Select(p => new UniqueIdentifier(p)).ToList();
    foreach (var observer in Observers()) {
      observer.PendingReasonChanged?.Invoke(NativeHandles.Own(new UniqueIdentifier(entityId)), (int)reason, NativeHandles.Ref(list));
    }
    GC.KeepAlive(list);
  }

  private void NotifyStep(ulong entityId, Step step) {
    foreach (var observer in Observers()) {
      observer.ProcessingStepChanged?.Invoke(NativeHandles.Own(new UniqueIdentifier(entityId)), (int)step);
    }
  }

  private static void TellStatus(AutomationControllerObserver observer, ulong entityId, Status status) {
    observer.StatusChanged?.Invoke(NativeHandles.Own(new UniqueIdentifier(entityId)), (int)status);
  }

  private List<AutomationControllerObserver> Observers() {
    lock (_lock) {
      return _observers.ToList();
    }
  }
}

}
