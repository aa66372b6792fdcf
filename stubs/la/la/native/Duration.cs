// Stands in for the native AVDECC controller library: std::chrono durations.

namespace la.native {

/// <summary>
/// A duration as a tick count (its unit is the wrapper's: milliseconds or nanoseconds).
/// </summary>
public class Duration {
  /// <summary>
  /// Number of ticks.
  /// </summary>
  public long Count { get; set; }
}

}
