// Stands in for the native AVDECC controller library: automation talker configurations.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Talker side of an entity configuration.
/// </summary>
public class TalkerConfiguration {
  /// <summary>
  /// Stream output names by index.
  /// </summary>
  public Dictionary<ushort, AvdeccFixedString> StreamNames { get; set; } = new Dictionary<ushort, AvdeccFixedString>();

  /// <summary>
  /// Output channel mappings.
  /// </summary>
  public List<ChannelMapping>? ChannelMappings { get; set; }

  /// <summary>
  /// Stream output formats by index.
  /// </summary>
  public Dictionary<ushort, StreamFormat> StreamFormats { get; set; } = new Dictionary<ushort, StreamFormat>();

  /// <summary>
  /// Presentation times in nanoseconds by stream output index.
  /// </summary>
  public Dictionary<ushort, Duration> StreamPresentationTimes { get; set; } = new Dictionary<ushort, Duration>();
}

}
