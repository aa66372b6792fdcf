// Stands in for the native AVDECC controller library: stream input connections.

namespace la.native {

/// <summary>
/// Connection state of a stream input.
/// </summary>
public class StreamInputConnectionInfo {
  /// <summary>
  /// Talker stream, when connected.
  /// </summary>
  public StreamIdentification TalkerStream { get; set; } = new StreamIdentification();

  /// <summary>
  /// Connection state.
  /// </summary>
  public la.avdecc.entity.model.StreamInputConnectionInfo.State State { get; set; }
}

}
