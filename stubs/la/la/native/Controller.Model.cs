// Stands in for the native AVDECC controller library: how the controller's commands change the entities it knows.
using System;
using System.Collections.Generic;
using System.Linq;
using la.avdecc.entity;
using la.avdecc.entity.model;
using AemStatus = la.avdecc.entity.LocalEntity.AemCommandStatus;
using AaStatus = la.avdecc.entity.LocalEntity.AaCommandStatus;
using ConnectionState = la.avdecc.entity.model.StreamInputConnectionInfo.State;
using ControlStatus = la.avdecc.entity.LocalEntity.ControlStatus;
using Interface = la.avdecc.entity.controller.Interface;
using MediaClockStatus = la.avdecc.controller.model.MediaClockChainNode.Status;

namespace la.native {

/// <summary>
/// The steps each command takes on an entity: a command to a virtual entity first goes to the virtual
/// interface the controller was created with, whose answer is the command's status (an answer of
/// NotImplemented leaves the command to the entity model, which carries it out); on success the model
/// changes and the observers are told. Commands to other entities only change the model.
/// </summary>
internal partial class Controller {
  /// <summary>
  /// ID of the last memory object operation started.
  /// </summary>
  private ushort _operationId;

  /// <summary>
  /// Sends a command to the virtual interface and returns its answer.
  /// </summary>
  private AemStatus Route(ControlledEntity entity, Action<Interface, Action<AemStatus>> send) {
    if (!entity.IsVirtual || VirtualInterface == null) {
      return AemStatus.Success;
    }
    AemStatus? answer = null;
    try {
      send(VirtualInterface, status => answer = status);
    } catch (Exception) {
      return AemStatus.InternalError;
    }
    return answer switch {
      null => AemStatus.InternalError,
      AemStatus.NotImplemented => AemStatus.Success,
      _ => answer.Value,
    };
  }

  private AaStatus RouteAa(ControlledEntity entity, Action<Interface, Action<AaStatus>> send) {
    if (!entity.IsVirtual || VirtualInterface == null) {
      return AaStatus.Success;
    }
    AaStatus? answer = null;
    try {
      send(VirtualInterface, status => answer = status);
    } catch (Exception) {
      return AaStatus.InternalError;
    }
    return answer switch {
      null => AaStatus.InternalError,
      AaStatus.NotImplemented => AaStatus.Success,
      _ => answer.Value,
    };
  }

  private ControlStatus RouteControl(ControlledEntity entity, Action<Interface, Action<ControlStatus>> send) {
    if (!entity.IsVirtual || VirtualInterface == null) {
      return ControlStatus.Success;
    }
    ControlStatus? answer = null;
    try {
      send(VirtualInterface, status => answer = status);
    } catch (Exception) {
      return ControlStatus.NotSupported;
    }
    return answer ?? ControlStatus.NotSupported;
  }

  private static la.avdecc.UniqueIdentifier Id(ControlledEntity entity) {
    return new la.avdecc.UniqueIdentifier(entity.EntityId);
  }

  private static la.avdecc.entity.model.StreamIdentification Stream(ulong entityId, ushort streamIndex) {
    return new la.avdecc.entity.model.StreamIdentification { entityID = new la.avdecc.UniqueIdentifier(entityId), streamIndex = streamIndex };
  }

  /// <summary>
  /// Renames the entity.
  /// </summary>
  public AemStatus ChangeEntityName(ControlledEntity entity, string name) {
    var status = Route(entity, (ifce, done) => ifce.setEntityName(Id(entity), new la.avdecc.entity.model.AvdeccFixedString(name), (_, _, s, _) => done(s)));
    if (status == AemStatus.Success) {
      entity.EntityNode.DynamicModel.EntityName = new AvdeccFixedString { Value = name };
      Notify(entity, (o, c, e) => o.onEntityNameChanged(c, e, new la.avdecc.entity.model.AvdeccFixedString(name)));
    }
    return status;
  }

  /// <summary>
  /// Renames a stream input of a configuration.
  /// </summary>
  public AemStatus ChangeStreamInputName(ControlledEntity entity, ushort configurationIndex, ushort streamIndex, string name) {
    if (!entity.EntityNode.Configurations.TryGetValue(configurationIndex, out var configuration) || !configuration.StreamInputs.TryGetValue(streamIndex, out var stream)) {
      return AemStatus.NoSuchDescriptor;
    }
    var status = Route(entity, (ifce, done) => ifce.setStreamInputName(Id(entity), configurationIndex, streamIndex, new la.avdecc.entity.model.AvdeccFixedString(name), (_, _, s, _, _, _) => done(s)));
    if (status == AemStatus.Success) {
      stream.DynamicModel.ObjectName = new AvdeccFixedString { Value = name };
      Notify(entity, (o, c, e) => o.onStreamInputNameChanged(c, e, configurationIndex, streamIndex, new la.avdecc.entity.model.AvdeccFixedString(name)));
    }
    return status;
  }

  /// <summary>
  /// Renames a stream output of a configuration.
  /// </summary>
  public AemStatus ChangeStreamOutputName(ControlledEntity entity, ushort configurationIndex, ushort streamIndex, string name) {
    if (!entity.EntityNode.Configurations.TryGetValue(configurationIndex, out var configuration) || !configuration.StreamOutputs.TryGetValue(streamIndex, out var stream)) {
      return AemStatus.NoSuchDescriptor;
    }
    var status = Route(entity, (ifce, done) => ifce.setStreamOutputName(Id(entity), configurationIndex, streamIndex, new la.avdecc.entity.model.AvdeccFixedString(name), (_, _, s, _, _, _) => done(s)));
    if (status == AemStatus.Success) {
      stream.DynamicModel.ObjectName = new AvdeccFixedString { Value = name };
      Notify(entity, (o, c, e) => o.onStreamOutputNameChanged(c, e, configurationIndex, streamIndex, new la.avdecc.entity.model.AvdeccFixedString(name)));
    }
    return status;
  }

  /// <summary>
  /// Renames an audio cluster of a configuration, whichever stream port holds it.
  /// </summary>
  public AemStatus ChangeAudioClusterName(ControlledEntity entity, ushort configurationIndex, ushort clusterIndex, string name) {
    if (!entity.EntityNode.Configurations.TryGetValue(configurationIndex, out var configuration)) {
      return AemStatus.NoSuchDescriptor;
    }
    var cluster = configuration.AudioUnits.Values.SelectMany(u => u.StreamPortInputs.Values.Concat(u.StreamPortOutputs.Values))
                               .Select(p => p.AudioClusters.TryGetValue(clusterIndex, out var c) ? c : null).FirstOrDefault(c => c != null);
    if (cluster == null) {
      return AemStatus.NoSuchDescriptor;
    }
    var status = Route(entity, (ifce, done) => ifce.setAudioClusterName(Id(entity), configurationIndex, clusterIndex, new la.avdecc.entity.model.AvdeccFixedString(name), (_, _, s, _, _, _) => done(s)));
    if (status == AemStatus.Success) {
      cluster.DynamicModel.ObjectName = new AvdeccFixedString { Value = name };
      Notify(entity, (o, c, e) => o.onAudioClusterNameChanged(c, e, configurationIndex, clusterIndex, new la.avdecc.entity.model.AvdeccFixedString(name)));
    }
    return status;
  }

  /// <summary>
  /// Selects a configuration; the entity is then enumerated again, so it goes offline and comes back
  /// online in the new configuration.
  /// </summary>
  public AemStatus ChangeConfiguration(ControlledEntity entity, ushort configurationIndex) {
    if (!entity.EntityNode.Configurations.TryGetValue(configurationIndex, out var configuration)) {
      return AemStatus.NoSuchDescriptor;
    }
    var status = Route(entity, (ifce, done) => ifce.setConfiguration(Id(entity), configurationIndex, (_, _, s, _) => done(s)));
    if (status == AemStatus.Success && entity.GetCurrentConfigurationIndex() != configurationIndex) {
      entity.EntityNode.DynamicModel.CurrentConfiguration = configurationIndex;
      entity.Entity.TalkerStreamSources = (ushort)configuration.StreamOutputs.Count;
      entity.Entity.ListenerStreamSinks = (ushort)configuration.StreamInputs.Count;
      Reenumerate(entity);
    }
    return status;
  }

  /// <summary>
  /// Sets the sampling rate of an audio unit of the current configuration; it must be one the unit offers.
  /// </summary>
  public AemStatus ChangeSamplingRate(ControlledEntity entity, ushort audioUnitIndex, uint samplingRate) {
    if (!entity.GetCurrentConfigurationNode().AudioUnits.TryGetValue(audioUnitIndex, out var unit)) {
      return AemStatus.NoSuchDescriptor;
    }
    if (unit.StaticModel.SamplingRates.Count > 0 && unit.StaticModel.SamplingRates.All(r => r.Value != samplingRate)) {
      return AemStatus.BadArguments;
    }
    var status = Route(entity, (ifce, done) => ifce.setAudioUnitSamplingRate(Id(entity), audioUnitIndex, new la.avdecc.entity.model.SamplingRate(samplingRate), (_, _, s, _, _) => done(s)));
    if (status == AemStatus.Success) {
      unit.DynamicModel.CurrentSamplingRate = new SamplingRate { Value = samplingRate };
      Notify(entity, (o, c, e) => o.onAudioUnitSamplingRateChanged(c, e, audioUnitIndex, new la.avdecc.entity.model.SamplingRate(samplingRate)));
    }
    return status;
  }

  /// <summary>
  /// Selects the clock source of a clock domain of the current configuration; it must be one of the domain's.
  /// </summary>
  public AemStatus ChangeClockSource(ControlledEntity entity, ushort clockDomainIndex, ushort clockSourceIndex) {
    if (!entity.GetCurrentConfigurationNode().ClockDomains.TryGetValue(clockDomainIndex, out var domain)) {
      return AemStatus.NoSuchDescriptor;
    }
    if (!domain.StaticModel.ClockSources.Contains(clockSourceIndex)) {
      return AemStatus.BadArguments;
    }
    var status = Route(entity, (ifce, done) => ifce.setClockSource(Id(entity), clockDomainIndex, clockSourceIndex, (_, _, s, _, _) => done(s)));
    if (status == AemStatus.Success && domain.DynamicModel.ClockSourceIndex != clockSourceIndex) {
      domain.DynamicModel.ClockSourceIndex = clockSourceIndex;
      Notify(entity, (o, c, e) => o.onClockSourceChanged(c, e, clockDomainIndex, clockSourceIndex));
      RefreshMediaClockChains(true);
    }
    return status;
  }

  /// <summary>
  /// Sets the format of a stream output of the current configuration; it must be one the stream offers,
  /// and the stream must not be streaming (connected).
  /// </summary>
  public AemStatus ChangeStreamOutputFormat(ControlledEntity entity, ushort streamIndex, ulong streamFormat) {
    if (!entity.GetCurrentConfigurationNode().StreamOutputs.TryGetValue(streamIndex, out var stream)) {
      return AemStatus.NoSuchDescriptor;
    }
    if (stream.StaticModel.Formats.All(f => f.Value != streamFormat)) {
      return AemStatus.BadArguments;
    }
    if (stream.DynamicModel.StreamFormat.Value != streamFormat && stream.DynamicModel.Connections.Count > 0) {
      return AemStatus.StreamIsRunning;
    }
    var status = Route(entity, (ifce, done) => ifce.setStreamOutputFormat(Id(entity), streamIndex, new la.avdecc.entity.model.StreamFormat(streamFormat), (_, _, s, _, _) => done(s)));
    if (status == AemStatus.Success && stream.DynamicModel.StreamFormat.Value != streamFormat) {
      stream.DynamicModel.StreamFormat = new StreamFormat { Value = streamFormat };
      Notify(entity, (o, c, e) => o.onStreamOutputFormatChanged(c, e, streamIndex, new la.avdecc.entity.model.StreamFormat(streamFormat)));
    }
    return status;
  }

  /// <summary>
  /// Sets the format of a stream input of the current configuration; it must be one the stream offers,
  /// and the stream must not be connected.
  /// </summary>
  public AemStatus ChangeStreamInputFormat(ControlledEntity entity, ushort streamIndex, ulong streamFormat) {
    if (!entity.GetCurrentConfigurationNode().StreamInputs.TryGetValue(streamIndex, out var stream)) {
      return AemStatus.NoSuchDescriptor;
    }
    if (stream.StaticModel.Formats.All(f => f.Value != streamFormat)) {
      return AemStatus.BadArguments;
    }
    if (stream.DynamicModel.StreamFormat.Value != streamFormat && stream.DynamicModel.ConnectionInfo.State != ConnectionState.NotConnected) {
      return AemStatus.StreamIsRunning;
    }
    var status = Route(entity, (ifce, done) => ifce.setStreamInputFormat(Id(entity), streamIndex, new la.avdecc.entity.model.StreamFormat(streamFormat), (_, _, s, _, _) => done(s)));
    if (status == AemStatus.Success && stream.DynamicModel.StreamFormat.Value != streamFormat) {
      stream.DynamicModel.StreamFormat = new StreamFormat { Value = streamFormat };
      Notify(entity, (o, c, e) => o.onStreamInputFormatChanged(c, e, streamIndex, new la.avdecc.entity.model.StreamFormat(streamFormat)));
    }
    return status;
  }

  /// <summary>
  /// Sets the presentation time (maximum transit time) of a stream output of the current configuration;
  /// listeners see it as the stream's accumulated latency.
  /// </summary>
  public AemStatus ChangePresentationTime(ControlledEntity entity, ushort streamIndex, long nanoseconds) {
    if (!entity.GetCurrentConfigurationNode().StreamOutputs.TryGetValue(streamIndex, out var stream)) {
      return AemStatus.NoSuchDescriptor;
    }
    var status = Route(entity, (ifce, done) => ifce.setMaxTransitTime(Id(entity), streamIndex, new std.chrono.nanoseconds(nanoseconds), (_, _, s, _, _) => done(s)));
    if (status == AemStatus.Success) {
      var info = stream.DynamicModel.StreamDynamicInfo ??= new StreamDynamicInfo();
      info.MsrpAccumulatedLatency = (uint)nanoseconds;
      Notify(entity, (o, c, e) => o.onStreamOutputDynamicInfoChanged(c, e, streamIndex, new la.avdecc.entity.model.StreamDynamicInfo(NativeHandles.Ref(info), false)));
    }
    return status;
  }

  /// <summary>
  /// Adds mappings to, or removes them from, the dynamic map of a stream port of the current configuration.
  /// </summary>
  public AemStatus ChangeAudioMappings(ControlledEntity entity, bool input, ushort streamPortIndex, List<AudioMapping> mappings, bool add) {
    StreamPortNode port;
    try {
      port = input ? entity.GetStreamPortInputNode(entity.GetCurrentConfigurationIndex(), streamPortIndex) : entity.GetStreamPortOutputNode(entity.GetCurrentConfigurationIndex(), streamPortIndex);
    } catch (la.avdecc.controller.ControlledEntityException) {
      return AemStatus.NoSuchDescriptor;
    }
    if (!port.StaticModel.HasDynamicAudioMap) {
      return AemStatus.NotSupported;
    }
    var vector = new AudioMappingVector(NativeHandles.Own(mappings.ToList()), true);
    var status = Route(entity, (ifce, done) => {
      Action<Interface, la.avdecc.UniqueIdentifier, AemStatus, ushort, AudioMappingVector> handler = (_, _, s, _, _) => done(s);
      if (input && add) {
        ifce.addStreamPortInputAudioMappings(Id(entity), streamPortIndex, vector, handler);
      } else if (input) {
        ifce.removeStreamPortInputAudioMappings(Id(entity), streamPortIndex, vector, handler);
      } else if (add) {
        ifce.addStreamPortOutputAudioMappings(Id(entity), streamPortIndex, vector, handler);
      } else {
        ifce.removeStreamPortOutputAudioMappings(Id(entity), streamPortIndex, vector, handler);
      }
    });
    if (status != AemStatus.Success) {
      return status;
    }
    var map = port.DynamicModel.DynamicAudioMap;
    foreach (var mapping in mappings) {
      // A stream channel feeds one cluster channel of an input port; an output cluster channel may
      // feed several stream channels.
      map.RemoveAll(m => Same(m, mapping) || (add && input && m.StreamIndex == mapping.StreamIndex && m.StreamChannel == mapping.StreamChannel));
      if (add) {
        map.Add(mapping);
      }
    }
    if (input) {
      Notify(entity, (o, c, e) => o.onStreamPortInputAudioMappingsChanged(c, e, streamPortIndex));
    } else {
      Notify(entity, (o, c, e) => o.onStreamPortOutputAudioMappingsChanged(c, e, streamPortIndex));
    }
    return status;
  }

  /// <summary>
  /// Whether two mappings join the same stream channel and cluster channel.
  /// </summary>
  public static bool Same(AudioMapping a, AudioMapping b) {
    return a.StreamIndex == b.StreamIndex && a.StreamChannel == b.StreamChannel && a.ClusterOffset == b.ClusterOffset && a.ClusterChannel == b.ClusterChannel;
  }

  /// <summary>
  /// Connects a stream input of the listener to a stream output of the talker (both in their current
  /// configuration); a connection the input had to another talker is dropped.
  /// </summary>
  public ControlStatus Connect(ulong talkerId, ushort talkerStreamIndex, ulong listenerId, ushort listenerStreamIndex) {
    var listener = GetEntity(listenerId);
    if (listener == null || !listener.GetCurrentConfigurationNode().StreamInputs.TryGetValue(listenerStreamIndex, out var input)) {
      return ControlStatus.ListenerUnknownID;
    }
    var talker = GetEntity(talkerId);
    if (talker == null || !talker.GetCurrentConfigurationNode().StreamOutputs.ContainsKey(talkerStreamIndex)) {
      return ControlStatus.TalkerUnknownID;
    }
    var status = RouteControl(listener, (ifce, done) => ifce.connectStream(Stream(talkerId, talkerStreamIndex), Stream(listenerId, listenerStreamIndex), (_, _, _, _, _, s) => done(s)));
    if (status != ControlStatus.Success) {
      return status;
    }
    var info = input.DynamicModel.ConnectionInfo;
    if (info.State != ConnectionState.NotConnected) {
      if (info.TalkerStream.EntityID.Value == talkerId && info.TalkerStream.StreamIndex == talkerStreamIndex) {
        return status;
      }
      Drop(listener, listenerStreamIndex, input);
    }
    input.DynamicModel.ConnectionInfo = new StreamInputConnectionInfo {
      TalkerStream = new StreamIdentification { EntityID = new UniqueIdentifier(talkerId), StreamIndex = talkerStreamIndex },
      State = ConnectionState.Connected,
    };
    Count(input.DynamicModel.Counters, la.avdecc.entity.StreamInputCounterValidFlag.MediaLocked);
    NotifyInputConnection(listener, listenerStreamIndex, input);
    var output = talker.GetCurrentConfigurationNode().StreamOutputs[talkerStreamIndex];
    if (!output.DynamicModel.Connections.Any(c => c.EntityID.Value == listenerId && c.StreamIndex == listenerStreamIndex)) {
      if (output.DynamicModel.Connections.Count == 0) {
        Count(output.DynamicModel.Counters, la.avdecc.entity.StreamOutputCounterValidFlag.StreamStart);
      }
      output.DynamicModel.Connections.Add(new StreamIdentification { EntityID = new UniqueIdentifier(listenerId), StreamIndex = listenerStreamIndex });
      NotifyOutputConnections(talker, talkerStreamIndex, output);
    }
    RefreshMediaClockChains(true);
    return status;
  }

  /// <summary>
  /// Disconnects a stream input of the listener from the talker's stream output.
  /// </summary>
  public ControlStatus Disconnect(ulong talkerId, ushort talkerStreamIndex, ulong listenerId, ushort listenerStreamIndex) {
    var listener = GetEntity(listenerId);
    if (listener == null || !listener.GetCurrentConfigurationNode().StreamInputs.TryGetValue(listenerStreamIndex, out var input)) {
      return ControlStatus.ListenerUnknownID;
    }
    var status = RouteControl(listener, (ifce, done) => ifce.disconnectStream(Stream(talkerId, talkerStreamIndex), Stream(listenerId, listenerStreamIndex), (_, _, _, _, _, s) => done(s)));
    if (status != ControlStatus.Success) {
      return status;
    }
    var info = input.DynamicModel.ConnectionInfo;
    if (info.State != ConnectionState.NotConnected && info.TalkerStream.EntityID.Value == talkerId && info.TalkerStream.StreamIndex == talkerStreamIndex) {
      Drop(listener, listenerStreamIndex, input);
      RefreshMediaClockChains(true);
    }
    return status;
  }

  /// <summary>
  /// Ends the connection of a stream input, on the listener and on its talker.
  /// </summary>
  private void Drop(ControlledEntity listener, ushort listenerStreamIndex, StreamInputNode input) {
    var talkerStream = input.DynamicModel.ConnectionInfo.TalkerStream;
    input.DynamicModel.ConnectionInfo = new StreamInputConnectionInfo { State = ConnectionState.NotConnected };
    Count(input.DynamicModel.Counters, la.avdecc.entity.StreamInputCounterValidFlag.MediaUnlocked);
    NotifyInputConnection(listener, listenerStreamIndex, input);
    var talker = GetEntity(talkerStream.EntityID.Value);
    if (talker != null && talker.GetCurrentConfigurationNode().StreamOutputs.TryGetValue(talkerStream.StreamIndex, out var output)
        && output.DynamicModel.Connections.RemoveAll(c => c.EntityID.Value == listener.EntityId && c.StreamIndex == listenerStreamIndex) > 0) {
      if (output.DynamicModel.Connections.Count == 0) {
        Count(output.DynamicModel.Counters, la.avdecc.entity.StreamOutputCounterValidFlag.StreamStop);
      }
      NotifyOutputConnections(talker, talkerStream.StreamIndex, output);
    }
  }

  /// <summary>
  /// Tells the observers of the stream info of a stream input (a bound input probes its talker, an
  /// unbound one does not), then of its connection and counters.
  /// </summary>
  private void NotifyInputConnection(ControlledEntity listener, ushort streamIndex, StreamInputNode input) {
    var info = input.DynamicModel.ConnectionInfo;
    var dynamicInfo = input.DynamicModel.StreamDynamicInfo ??= new StreamDynamicInfo();
    dynamicInfo.ProbingStatus = ProbingStatusOf(info.State);
    Notify(listener, (o, c, e) => o.onStreamInputDynamicInfoChanged(c, e, streamIndex, new la.avdecc.entity.model.StreamDynamicInfo(NativeHandles.Ref(dynamicInfo), false)));
    Notify(listener, (o, c, e) => o.onStreamInputConnectionChanged(c, e, streamIndex, new la.avdecc.entity.model.StreamInputConnectionInfo(NativeHandles.Ref(info), false), false));
    var counters = input.DynamicModel.Counters;
    if (counters != null) {
      Notify(listener, (o, c, e) => o.onStreamInputCountersChanged(c, e, streamIndex, new StreamInputCounters(NativeHandles.Ref(counters), false)));
    }
  }

  /// <summary>
  /// Probing status of a stream input in a connection state: disabled (0) when not bound, active (2)
  /// when connected, passive (1, waiting for the talker) otherwise.
  /// </summary>
  public static la.avdecc.entity.model.ProbingStatus ProbingStatusOf(ConnectionState state) {
    return (la.avdecc.entity.model.ProbingStatus)(state switch { ConnectionState.Connected => 2, ConnectionState.NotConnected => 0, _ => 1 });
  }

  private void NotifyOutputConnections(ControlledEntity talker, ushort streamIndex, StreamOutputNode output) {
    var connections = output.DynamicModel.Connections;
    Notify(talker, (o, c, e) => o.onStreamOutputConnectionsChanged(c, e, streamIndex, new StreamIdentificationSet(NativeHandles.Ref(connections), false)));
  }

  /// <summary>
  /// The stream inputs connected to a talker that left the network stop receiving: each counts an
  /// interruption and tells the observers of its counters.
  /// </summary>
  private void InterruptListenersOf(ulong talkerId) {
    foreach (var listener in GetEntities()) {
      foreach (var (streamIndex, input) in listener.GetCurrentConfigurationNode().StreamInputs) {
        var info = input.DynamicModel.ConnectionInfo;
        var counters = input.DynamicModel.Counters;
        if (counters != null && info.State == ConnectionState.Connected && info.TalkerStream.EntityID.Value == talkerId) {
          Count(counters, la.avdecc.entity.StreamInputCounterValidFlag.StreamInterrupted);
          Notify(listener, (o, c, e) => o.onStreamInputCountersChanged(c, e, streamIndex, new StreamInputCounters(NativeHandles.Ref(counters), false)));
        }
      }
    }
  }

  private static void Count<TFlag>(Dictionary<TFlag, uint>? counters, TFlag flag) where TFlag : notnull {
    if (counters != null) {
      counters[flag] = counters.TryGetValue(flag, out var value) ? value + 1 : 1;
    }
  }

  /// <summary>
  /// The entity goes offline and comes back online, as after a reboot or a change of configuration.
  /// </summary>
  private void Reenumerate(ControlledEntity entity) {
    Notify(entity, (o, c, e) => o.onEntityOffline(c, e));
    RefreshMediaClockChains(false);
    Notify(entity, (o, c, e) => o.onEntityOnline(c, e));
    RefreshMediaClockChains(true);
  }

  /// <summary>
  /// Lists on each talker the listeners connected to its stream outputs, as the listeners tell.
  /// </summary>
  private void RebuildTalkerConnections() {
    var entities = GetEntities();
    foreach (var output in entities.SelectMany(e => e.GetCurrentConfigurationNode().StreamOutputs.Values)) {
      output.DynamicModel.Connections.Clear();
    }
    foreach (var listener in entities) {
      foreach (var (index, input) in listener.GetCurrentConfigurationNode().StreamInputs) {
        var info = input.DynamicModel.ConnectionInfo;
        var talker = info.State == ConnectionState.NotConnected ? null : entities.FirstOrDefault(e => e.EntityId == info.TalkerStream.EntityID.Value);
        if (talker != null && talker.GetCurrentConfigurationNode().StreamOutputs.TryGetValue(info.TalkerStream.StreamIndex, out var output)) {
          output.DynamicModel.Connections.Add(new StreamIdentification { EntityID = new UniqueIdentifier(listener.EntityId), StreamIndex = index });
        }
      }
    }
  }

  /// <summary>
  /// Follows every clock domain of every entity to the entity its media clock comes from (through the
  /// stream inputs it takes its clock from), and tells the observers of the chains that changed.
  /// </summary>
  public void RefreshMediaClockChains(bool notify) {
    foreach (var entity in GetEntities()) {
      foreach (var (domainIndex, domain) in entity.GetCurrentConfigurationNode().ClockDomains) {
        var chain = MediaClockChainOf(entity, domainIndex);
        if (chain.Select(n => (n.EntityID.Value, n.Status)).SequenceEqual(domain.MediaClockChain.Select(n => (n.EntityID.Value, n.Status)))) {
          continue;
        }
        domain.MediaClockChain = chain;
        if (notify) {
          Notify(entity, (o, c, e) => o.onMediaClockChainChanged(c, e, domainIndex, new MediaClockChainDeque(NativeHandles.Ref(chain), false)));
        }
      }
    }
  }

  private List<MediaClockChainNode> MediaClockChainOf(ControlledEntity entity, ushort domainIndex) {
    var chain = new List<MediaClockChainNode>();
    var visited = new HashSet<ulong>();
    var current = entity;
    while (true) {
      if (!visited.Add(current.EntityId)) {
        chain.Add(new MediaClockChainNode { EntityID = new UniqueIdentifier(current.EntityId), Status = MediaClockStatus.Recursive });
        return chain;
      }
      var configuration = current.GetCurrentConfigurationNode();
      if (!configuration.ClockDomains.TryGetValue(domainIndex, out var domain) || !configuration.ClockSources.TryGetValue(domain.DynamicModel.ClockSourceIndex, out var source)
          || source.StaticModel.ClockSourceType != ClockSourceType.InputStream) {
        chain.Add(new MediaClockChainNode { EntityID = new UniqueIdentifier(current.EntityId), Status = MediaClockStatus.Active });
        return chain;
      }
      var info = configuration.StreamInputs.TryGetValue(source.StaticModel.ClockSourceLocationIndex, out var input) ? input.DynamicModel.ConnectionInfo : null;
      if (info == null || info.State == ConnectionState.NotConnected) {
        chain.Add(new MediaClockChainNode { EntityID = new UniqueIdentifier(current.EntityId), Status = MediaClockStatus.StreamNotConnected });
        return chain;
      }
      chain.Add(new MediaClockChainNode { EntityID = new UniqueIdentifier(current.EntityId), Status = MediaClockStatus.Active });
      var talker = GetEntity(info.TalkerStream.EntityID.Value);
      if (talker == null) {
        chain.Add(new MediaClockChainNode { EntityID = new UniqueIdentifier(info.TalkerStream.EntityID.Value), Status = MediaClockStatus.EntityOffline });
        return chain;
      }
      current = talker;
      domainIndex = 0;
    }
  }

  /// <summary>
  /// Next ID for a memory object operation.
  /// </summary>
  private ushort NextOperationId() {
    lock (_lock) {
      return ++_operationId;
    }
  }
}

}
