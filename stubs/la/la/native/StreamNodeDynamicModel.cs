// Stands in for the native AVDECC controller library: stream descriptor fields.

namespace la.native {

/// <summary>
/// Changeable fields and state common to stream inputs and outputs.
/// </summary>
public class StreamNodeDynamicModel {
  /// <summary>
  /// Stream name.
  /// </summary>
  public AvdeccFixedString ObjectName { get; set; } = new AvdeccFixedString();

  /// <summary>
  /// Current format.
  /// </summary>
  public StreamFormat StreamFormat { get; set; } = new StreamFormat();

  /// <summary>
  /// Last stream info, if any was received.
  /// </summary>
  public StreamDynamicInfo? StreamDynamicInfo { get; set; }
}

}
