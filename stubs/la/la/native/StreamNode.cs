// Stands in for the native AVDECC controller library: stream nodes.

namespace la.native {

/// <summary>
/// Base of the stream input and output nodes.
/// </summary>
public class StreamNode : EntityModelNode {
  /// <summary>
  /// Read-only descriptor fields.
  /// </summary>
  public StreamNodeStaticModel StaticModel { get; set; } = new StreamNodeStaticModel();
}

}
