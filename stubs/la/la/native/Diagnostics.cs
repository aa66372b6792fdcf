// Stands in for the native AVDECC controller library: entity diagnostics.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Diagnostics the controller keeps for an entity.
/// </summary>
public class Diagnostics {
  /// <summary>
  /// Whether the redundancy setup looks wrong.
  /// </summary>
  public bool RedundancyWarning { get; set; }

  /// <summary>
  /// Stream inputs whose latency is too high.
  /// </summary>
  public List<ushort> StreamInputOverLatency { get; set; } = new List<ushort>();
}

}
