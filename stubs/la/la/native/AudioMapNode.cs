// Stands in for the native AVDECC controller library: audio map nodes.

namespace la.native {

/// <summary>
/// A static audio map.
/// </summary>
public class AudioMapNode : EntityModelNode {
  /// <summary>
  /// Read-only descriptor fields.
  /// </summary>
  public AudioMapNodeStaticModel StaticModel { get; set; } = new AudioMapNodeStaticModel();
}

}
