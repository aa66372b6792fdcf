// Stands in for the native AVDECC controller library: clock source descriptor fields.

namespace la.native {

/// <summary>
/// Changeable fields of a clock source descriptor.
/// </summary>
public class ClockSourceNodeDynamicModel {
  /// <summary>
  /// Clock source name.
  /// </summary>
  public AvdeccFixedString ObjectName { get; set; } = new AvdeccFixedString();
}

}
