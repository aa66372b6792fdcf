// Stands in for the native AVDECC controller library: controller model nodes.

namespace la.native {

/// <summary>
/// A node that stands for one descriptor.
/// </summary>
public class EntityModelNode : Node {
  /// <summary>
  /// Index of the descriptor.
  /// </summary>
  public ushort DescriptorIndex { get; set; }
}

}
