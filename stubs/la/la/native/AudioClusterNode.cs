// Stands in for the native AVDECC controller library: audio cluster nodes.

namespace la.native {

/// <summary>
/// One audio cluster of a stream port.
/// </summary>
public class AudioClusterNode : EntityModelNode {
  /// <summary>
  /// Read-only descriptor fields.
  /// </summary>
  public AudioClusterNodeStaticModel StaticModel { get; set; } = new AudioClusterNodeStaticModel();

  /// <summary>
  /// Changeable descriptor fields.
  /// </summary>
  public AudioClusterNodeDynamicModel DynamicModel { get; set; } = new AudioClusterNodeDynamicModel();
}

}
