// Stands in for the native AVDECC controller library: stream port nodes.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// A stream port (input or output) with its clusters and maps.
/// </summary>
public class StreamPortNode : EntityModelNode {
  /// <summary>
  /// Read-only descriptor fields.
  /// </summary>
  public StreamPortNodeStaticModel StaticModel { get; set; } = new StreamPortNodeStaticModel();

  /// <summary>
  /// Audio clusters by index.
  /// </summary>
  public Dictionary<ushort, AudioClusterNode> AudioClusters { get; set; } = new Dictionary<ushort, AudioClusterNode>();

  /// <summary>
  /// Static audio maps by index.
  /// </summary>
  public Dictionary<ushort, AudioMapNode> AudioMaps { get; set; } = new Dictionary<ushort, AudioMapNode>();

  /// <summary>
  /// Changeable state.
  /// </summary>
  public StreamPortNodeDynamicModel DynamicModel { get; set; } = new StreamPortNodeDynamicModel();
}

}
