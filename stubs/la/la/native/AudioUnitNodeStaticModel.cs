// Stands in for the native AVDECC controller library: audio unit descriptor fields.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Read-only fields of an audio unit descriptor.
/// </summary>
public class AudioUnitNodeStaticModel {
  /// <summary>
  /// Supported sampling rates.
  /// </summary>
  public List<SamplingRate> SamplingRates { get; set; } = new List<SamplingRate>();
}

}
