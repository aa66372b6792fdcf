// Stands in for the native AVDECC controller library: audio cluster descriptor fields.

namespace la.native {

/// <summary>
/// Changeable fields of an audio cluster descriptor.
/// </summary>
public class AudioClusterNodeDynamicModel {
  /// <summary>
  /// Name given to the cluster.
  /// </summary>
  public AvdeccFixedString ObjectName { get; set; } = new AvdeccFixedString();
}

}
