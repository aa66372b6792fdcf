// Stands in for the native AVDECC controller library: stream output state.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Changeable fields and state of a stream output.
/// </summary>
public class StreamOutputNodeDynamicModel : StreamNodeDynamicModel {
  /// <summary>
  /// Counters, if any were received.
  /// </summary>
  public Dictionary<la.avdecc.entity.StreamOutputCounterValidFlag, uint>? Counters { get; set; }

  /// <summary>
  /// Listener streams connected to this output.
  /// </summary>
  public List<StreamIdentification> Connections { get; set; } = new List<StreamIdentification>();
}

}
