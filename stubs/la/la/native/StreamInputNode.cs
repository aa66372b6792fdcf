// Stands in for the native AVDECC controller library: stream input nodes.

namespace la.native {

/// <summary>
/// A stream input.
/// </summary>
public class StreamInputNode : StreamNode {
  /// <summary>
  /// Changeable fields and state.
  /// </summary>
  public StreamInputNodeDynamicModel DynamicModel { get; set; } = new StreamInputNodeDynamicModel();
}

}
