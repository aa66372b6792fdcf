// Stands in for the native AVDECC controller library: clock domain nodes.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// A clock domain and its media clock chain.
/// </summary>
public class ClockDomainNode : EntityModelNode {
  /// <summary>
  /// Read-only descriptor fields.
  /// </summary>
  public ClockDomainNodeStaticModel StaticModel { get; set; } = new ClockDomainNodeStaticModel();

  /// <summary>
  /// Changeable descriptor fields.
  /// </summary>
  public ClockDomainNodeDynamicModel DynamicModel { get; set; } = new ClockDomainNodeDynamicModel();

  /// <summary>
  /// Media clock chain, from this domain to the clock leader.
  /// </summary>
  public List<MediaClockChainNode> MediaClockChain { get; set; } = new List<MediaClockChainNode>();
}

}
