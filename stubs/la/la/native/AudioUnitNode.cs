// Stands in for the native AVDECC controller library: audio unit nodes.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// An audio unit and its stream ports.
/// </summary>
public class AudioUnitNode : EntityModelNode {
  /// <summary>
  /// Read-only descriptor fields.
  /// </summary>
  public AudioUnitNodeStaticModel StaticModel { get; set; } = new AudioUnitNodeStaticModel();

  /// <summary>
  /// Changeable descriptor fields.
  /// </summary>
  public AudioUnitNodeDynamicModel DynamicModel { get; set; } = new AudioUnitNodeDynamicModel();

  /// <summary>
  /// Input stream ports by index.
  /// </summary>
  public Dictionary<ushort, StreamPortNode> StreamPortInputs { get; set; } = new Dictionary<ushort, StreamPortNode>();

  /// <summary>
  /// Output stream ports by index.
  /// </summary>
  public Dictionary<ushort, StreamPortNode> StreamPortOutputs { get; set; } = new Dictionary<ushort, StreamPortNode>();
}

}
