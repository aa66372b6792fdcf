// Stands in for the native AVDECC controller library: automation channel mappings.

namespace la.native {

/// <summary>
/// A channel mapping of an entity configuration.
/// </summary>
public class ChannelMapping {
  /// <summary>
  /// Stream.
  /// </summary>
  public ushort StreamIndex { get; set; }

  /// <summary>
  /// Channel within the stream.
  /// </summary>
  public ushort StreamChannel { get; set; }

  /// <summary>
  /// Cluster.
  /// </summary>
  public ushort ClusterIndex { get; set; }
}

}
