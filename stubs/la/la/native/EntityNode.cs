// Stands in for the native AVDECC controller library: the entity node.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Root of an entity's model.
/// </summary>
public class EntityNode : EntityModelNode {
  /// <summary>
  /// Read-only descriptor fields.
  /// </summary>
  public EntityNodeStaticModel StaticModel { get; set; } = new EntityNodeStaticModel();

  /// <summary>
  /// Changeable descriptor fields.
  /// </summary>
  public EntityNodeDynamicModel DynamicModel { get; set; } = new EntityNodeDynamicModel();

  /// <summary>
  /// Configurations by index.
  /// </summary>
  public Dictionary<ushort, ConfigurationNode> Configurations { get; set; } = new Dictionary<ushort, ConfigurationNode>();
}

}
