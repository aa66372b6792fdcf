// Stands in for the native AVDECC controller library: memory object nodes.

namespace la.native {

/// <summary>
/// A memory object.
/// </summary>
public class MemoryObjectNode : EntityModelNode {
  /// <summary>
  /// Read-only descriptor fields.
  /// </summary>
  public MemoryObjectNodeStaticModel StaticModel { get; set; } = new MemoryObjectNodeStaticModel();
}

}
