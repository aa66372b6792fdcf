// Stands in for the native AVDECC controller library: an entity as the controller knows it.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace la.native {

/// <summary>
/// An entity the controller knows: what it advertises, its model and the state the controller keeps for
/// it. Lookups that find nothing throw <see cref="la.avdecc.controller.ControlledEntityException"/>.
/// </summary>
public class ControlledEntity {
  /// <summary>
  /// What the entity advertises.
  /// </summary>
  public Entity Entity { get; set; } = new Entity();

  /// <summary>
  /// The entity's model.
  /// </summary>
  public EntityNode EntityNode { get; set; } = new EntityNode();

  /// <summary>
  /// Whether the entity was loaded from a file rather than found on the network.
  /// </summary>
  public bool IsVirtual { get; set; }

  /// <summary>
  /// Whether the entity is identifying itself.
  /// </summary>
  public bool IsIdentifying { get; set; }

  /// <summary>
  /// Compatibility flags (la.avdecc.controller.ControlledEntity.CompatibilityFlag).
  /// </summary>
  public Bitfield CompatibilityFlags { get; set; } = new Bitfield();

  /// <summary>
  /// Diagnostics.
  /// </summary>
  public Diagnostics Diagnostics { get; set; } = new Diagnostics();

  /// <summary>
  /// Lock state.
  /// </summary>
  public la.avdecc.controller.model.LockState LockState { get; set; }

  /// <summary>
  /// Controller holding the lock.
  /// </summary>
  public UniqueIdentifier LockingControllerID { get; set; } = new UniqueIdentifier();

  /// <summary>
  /// Milan information; null for an entity that is not Milan.
  /// </summary>
  public MilanInfo? MilanInfo { get; set; }

  /// <summary>
  /// AECP commands retried.
  /// </summary>
  public ulong AecpRetryCounter { get; set; }

  /// <summary>
  /// AECP commands timed out.
  /// </summary>
  public ulong AecpTimeoutCounter { get; set; }

  /// <summary>
  /// The entity ID.
  /// </summary>
  [JsonIgnore]
  public ulong EntityId => Entity.EntityID.Value;

  /// <summary>
  /// Index of the current configuration.
  /// </summary>
  public ushort GetCurrentConfigurationIndex() {
    return EntityNode.DynamicModel.CurrentConfiguration;
  }

  /// <summary>
  /// A configuration.
  /// </summary>
  public ConfigurationNode GetConfigurationNode(ushort configurationIndex) {
    return Find(EntityNode.Configurations, configurationIndex, "configuration");
  }

  /// <summary>
  /// The current configuration.
  /// </summary>
  public ConfigurationNode GetCurrentConfigurationNode() {
    return GetConfigurationNode(GetCurrentConfigurationIndex());
  }

  /// <summary>
  /// A stream input of a configuration.
  /// </summary>
  public StreamInputNode GetStreamInputNode(ushort configurationIndex, ushort streamIndex) {
    return Find(GetConfigurationNode(configurationIndex).StreamInputs, streamIndex, "stream input");
  }

  /// <summary>
  /// A stream output of a configuration.
  /// </summary>
  public StreamOutputNode GetStreamOutputNode(ushort configurationIndex, ushort streamIndex) {
    return Find(GetConfigurationNode(configurationIndex).StreamOutputs, streamIndex, "stream output");
  }

  /// <summary>
  /// A clock source of a configuration.
  /// </summary>
  public ClockSourceNode GetClockSourceNode(ushort configurationIndex, ushort clockSourceIndex) {
    return Find(GetConfigurationNode(configurationIndex).ClockSources, clockSourceIndex, "clock source");
  }

  /// <summary>
  /// A clock domain of a configuration.
  /// </summary>
  public ClockDomainNode GetClockDomainNode(ushort configurationIndex, ushort clockDomainIndex) {
    return Find(GetConfigurationNode(configurationIndex).ClockDomains, clockDomainIndex, "clock domain");
  }

  /// <summary>
  /// An input stream port of a configuration, whichever audio unit holds it.
  /// </summary>
  public StreamPortNode GetStreamPortInputNode(ushort configurationIndex, ushort streamPortIndex) {
    return FindPort(configurationIndex, streamPortIndex, unit => unit.StreamPortInputs, "stream port input");
  }

  /// <summary>
  /// An output stream port of a configuration, whichever audio unit holds it.
  /// </summary>
  public StreamPortNode GetStreamPortOutputNode(ushort configurationIndex, ushort streamPortIndex) {
    return FindPort(configurationIndex, streamPortIndex, unit => unit.StreamPortOutputs, "stream port output");
  }

  /// <summary>
  /// Current mappings of an input stream port of the current configuration.
  /// </summary>
  public List<AudioMapping> GetStreamPortInputAudioMappings(ushort streamPortIndex) {
    return Mappings(GetStreamPortInputNode(GetCurrentConfigurationIndex(), streamPortIndex));
  }

  /// <summary>
  /// Current mappings of an output stream port of the current configuration.
  /// </summary>
  public List<AudioMapping> GetStreamPortOutputAudioMappings(ushort streamPortIndex) {
    return Mappings(GetStreamPortOutputNode(GetCurrentConfigurationIndex(), streamPortIndex));
  }

  /// <summary>
  /// The string a reference points to in a configuration; empty when the configuration has none.
  /// </summary>
  public AvdeccFixedString GetLocalizedString(ushort configurationIndex, LocalizedStringReference reference) {
    var strings = GetConfigurationNode(configurationIndex).DynamicModel.LocalizedStrings;
    return reference.IsValid() && strings.TryGetValue(reference.GetGlobalOffset(), out var text) ? text : new AvdeccFixedString();
  }

  /// <summary>
  /// Connection state of a stream input of the current configuration.
  /// </summary>
  public StreamInputConnectionInfo GetSinkConnectionInformation(ushort streamIndex) {
    return GetStreamInputNode(GetCurrentConfigurationIndex(), streamIndex).DynamicModel.ConnectionInfo;
  }

  /// <summary>
  /// Listener streams connected to a stream output of the current configuration.
  /// </summary>
  public List<StreamIdentification> GetStreamOutputConnections(ushort streamIndex) {
    return GetStreamOutputNode(GetCurrentConfigurationIndex(), streamIndex).DynamicModel.Connections;
  }

  private static List<AudioMapping> Mappings(StreamPortNode port) {
    return port.StaticModel.HasDynamicAudioMap
      ? port.DynamicModel.DynamicAudioMap
      : port.AudioMaps.Values.SelectMany(map => map.StaticModel.Mappings).ToList();
  }

  private StreamPortNode FindPort(ushort configurationIndex, ushort streamPortIndex, Func<AudioUnitNode, Dictionary<ushort, StreamPortNode>> ports, string what) {
    foreach (var unit in GetConfigurationNode(configurationIndex).AudioUnits.Values) {
      if (ports(unit).TryGetValue(streamPortIndex, out var port)) {
        return port;
      }
    }
    throw NotFound(what, streamPortIndex);
  }

  private T Find<T>(Dictionary<ushort, T> nodes, ushort index, string what) {
    return nodes.TryGetValue(index, out var node) ? node : throw NotFound(what, index);
  }

  private Exception NotFound(string what, ushort index) {
    return new la.avdecc.controller.ControlledEntityException($"Entity 0x{EntityId:X16} has no {what} {index}");
  }
}

}
