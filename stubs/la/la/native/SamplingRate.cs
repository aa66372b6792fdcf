// Stands in for the native AVDECC controller library: sampling rates.

namespace la.native {

/// <summary>
/// A sampling rate as its raw 32-bit value (0 is the null rate).
/// </summary>
public class SamplingRate {
  /// <summary>
  /// The raw 32-bit value.
  /// </summary>
  public uint Value { get; set; }
}

}
