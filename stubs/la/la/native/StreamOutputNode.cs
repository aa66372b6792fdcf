// Stands in for the native AVDECC controller library: stream output nodes.

namespace la.native {

/// <summary>
/// A stream output.
/// </summary>
public class StreamOutputNode : StreamNode {
  /// <summary>
  /// Changeable fields and state.
  /// </summary>
  public StreamOutputNodeDynamicModel DynamicModel { get; set; } = new StreamOutputNodeDynamicModel();
}

}
