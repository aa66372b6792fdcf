// Stands in for the native AVDECC controller library: audio channel mappings.

namespace la.native {

/// <summary>
/// One mapping between a stream channel and a cluster channel.
/// </summary>
public class AudioMapping {
  /// <summary>
  /// Stream descriptor index.
  /// </summary>
  public ushort StreamIndex { get; set; }

  /// <summary>
  /// Channel within the stream.
  /// </summary>
  public ushort StreamChannel { get; set; }

  /// <summary>
  /// Cluster, as an offset from the stream port's base cluster.
  /// </summary>
  public ushort ClusterOffset { get; set; }

  /// <summary>
  /// Channel within the cluster.
  /// </summary>
  public ushort ClusterChannel { get; set; }
}

}
