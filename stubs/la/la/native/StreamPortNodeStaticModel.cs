// Stands in for the native AVDECC controller library: stream port descriptor fields.

namespace la.native {

/// <summary>
/// Read-only fields of a stream port descriptor.
/// </summary>
public class StreamPortNodeStaticModel {
  /// <summary>
  /// Port flags (la.avdecc.entity.PortFlag).
  /// </summary>
  public Bitfield PortFlags { get; set; } = new Bitfield();

  /// <summary>
  /// First cluster of the port.
  /// </summary>
  public ushort BaseCluster { get; set; }

  /// <summary>
  /// Number of clusters.
  /// </summary>
  public ushort NumberOfClusters { get; set; }

  /// <summary>
  /// Whether mappings can be changed.
  /// </summary>
  public bool HasDynamicAudioMap { get; set; }
}

}
