// Stands in for the native AVDECC controller library: configuration nodes.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// One configuration of an entity and the descriptors it holds.
/// </summary>
public class ConfigurationNode : EntityModelNode {
  /// <summary>
  /// Read-only descriptor fields.
  /// </summary>
  public ConfigurationNodeStaticModel StaticModel { get; set; } = new ConfigurationNodeStaticModel();

  /// <summary>
  /// Changeable descriptor fields.
  /// </summary>
  public ConfigurationNodeDynamicModel DynamicModel { get; set; } = new ConfigurationNodeDynamicModel();

  /// <summary>
  /// Audio units by index.
  /// </summary>
  public Dictionary<ushort, AudioUnitNode> AudioUnits { get; set; } = new Dictionary<ushort, AudioUnitNode>();

  /// <summary>
  /// Stream inputs by index.
  /// </summary>
  public Dictionary<ushort, StreamInputNode> StreamInputs { get; set; } = new Dictionary<ushort, StreamInputNode>();

  /// <summary>
  /// Stream outputs by index.
  /// </summary>
  public Dictionary<ushort, StreamOutputNode> StreamOutputs { get; set; } = new Dictionary<ushort, StreamOutputNode>();

  /// <summary>
  /// AVB interfaces by index.
  /// </summary>
  public Dictionary<ushort, AvbInterfaceNode> AvbInterfaces { get; set; } = new Dictionary<ushort, AvbInterfaceNode>();

  /// <summary>
  /// Clock sources by index.
  /// </summary>
  public Dictionary<ushort, ClockSourceNode> ClockSources { get; set; } = new Dictionary<ushort, ClockSourceNode>();

  /// <summary>
  /// Memory objects by index.
  /// </summary>
  public Dictionary<ushort, MemoryObjectNode> MemoryObjects { get; set; } = new Dictionary<ushort, MemoryObjectNode>();

  /// <summary>
  /// Clock domains by index.
  /// </summary>
  public Dictionary<ushort, ClockDomainNode> ClockDomains { get; set; } = new Dictionary<ushort, ClockDomainNode>();
}

}
