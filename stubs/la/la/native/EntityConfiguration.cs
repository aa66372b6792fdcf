// Stands in for the native AVDECC controller library: automation entity configurations.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// What the automation controller applies to an entity; absent parts are left alone.
/// </summary>
public class EntityConfiguration {
  /// <summary>
  /// Entity name.
  /// </summary>
  public AvdeccFixedString? EntityName { get; set; }

  /// <summary>
  /// Clock source.
  /// </summary>
  public la.atdeccAutomation.ClockSource? ClockSource { get; set; }

  /// <summary>
  /// Audio cluster names by cluster index.
  /// </summary>
  public Dictionary<ushort, AvdeccFixedString> ClusterNames { get; set; } = new Dictionary<ushort, AvdeccFixedString>();

  /// <summary>
  /// Talker side.
  /// </summary>
  public TalkerConfiguration? TalkerConfiguration { get; set; }

  /// <summary>
  /// Listener side.
  /// </summary>
  public ListenerConfiguration? ListenerConfiguration { get; set; }
}

}
