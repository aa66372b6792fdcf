// Stands in for the native AVDECC controller library: stream input state.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Changeable fields and state of a stream input.
/// </summary>
public class StreamInputNodeDynamicModel : StreamNodeDynamicModel {
  /// <summary>
  /// Connection state of the input.
  /// </summary>
  public StreamInputConnectionInfo ConnectionInfo { get; set; } = new StreamInputConnectionInfo();

  /// <summary>
  /// Counters, if any were received.
  /// </summary>
  public Dictionary<la.avdecc.entity.StreamInputCounterValidFlag, uint>? Counters { get; set; }
}

}
