// Stands in for the native AVDECC controller library: clock domain descriptor fields.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Read-only fields of a clock domain descriptor.
/// </summary>
public class ClockDomainNodeStaticModel {
  /// <summary>
  /// Clock sources the domain can use.
  /// </summary>
  public List<ushort> ClockSources { get; set; } = new List<ushort>();
}

}
