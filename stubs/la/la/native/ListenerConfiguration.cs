// Stands in for the native AVDECC controller library: automation listener configurations.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Listener side of an entity configuration.
/// </summary>
public class ListenerConfiguration {
  /// <summary>
  /// Stream input names by index.
  /// </summary>
  public Dictionary<ushort, AvdeccFixedString> StreamNames { get; set; } = new Dictionary<ushort, AvdeccFixedString>();

  /// <summary>
  /// Input channel mappings.
  /// </summary>
  public List<ChannelMapping>? ChannelMappings { get; set; }

  /// <summary>
  /// Talker stream bound to each stream input.
  /// </summary>
  public Dictionary<ushort, StreamIdentification> TalkerIdentifications { get; set; } = new Dictionary<ushort, StreamIdentification>();
}

}
