// Stands in for the native AVDECC controller library: audio unit descriptor fields.

namespace la.native {

/// <summary>
/// Changeable fields of an audio unit descriptor.
/// </summary>
public class AudioUnitNodeDynamicModel {
  /// <summary>
  /// Current sampling rate.
  /// </summary>
  public SamplingRate CurrentSamplingRate { get; set; } = new SamplingRate();
}

}
