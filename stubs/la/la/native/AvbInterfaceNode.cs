// Stands in for the native AVDECC controller library: AVB interface nodes.

namespace la.native {

/// <summary>
/// An AVB interface.
/// </summary>
public class AvbInterfaceNode : EntityModelNode {
  /// <summary>
  /// Read-only descriptor fields.
  /// </summary>
  public AvbInterfaceNodeStaticModel StaticModel { get; set; } = new AvbInterfaceNodeStaticModel();

  /// <summary>
  /// Changeable fields and state.
  /// </summary>
  public AvbInterfaceNodeDynamicModel DynamicModel { get; set; } = new AvbInterfaceNodeDynamicModel();
}

}
