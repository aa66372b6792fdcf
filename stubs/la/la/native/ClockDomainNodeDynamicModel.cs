// Stands in for the native AVDECC controller library: clock domain descriptor fields.

namespace la.native {

/// <summary>
/// Changeable fields of a clock domain descriptor.
/// </summary>
public class ClockDomainNodeDynamicModel {
  /// <summary>
  /// Current clock source.
  /// </summary>
  public ushort ClockSourceIndex { get; set; }
}

}
