// Stands in for the native AVDECC controller library: clock source nodes.

namespace la.native {

/// <summary>
/// A clock source.
/// </summary>
public class ClockSourceNode : EntityModelNode {
  /// <summary>
  /// Read-only descriptor fields.
  /// </summary>
  public ClockSourceNodeStaticModel StaticModel { get; set; } = new ClockSourceNodeStaticModel();

  /// <summary>
  /// Changeable descriptor fields.
  /// </summary>
  public ClockSourceNodeDynamicModel DynamicModel { get; set; } = new ClockSourceNodeDynamicModel();
}

}
