// Stands in for the native AVDECC controller library: stream formats.

namespace la.native {

/// <summary>
/// A stream format as its raw 64-bit value (0 is the null format).
/// </summary>
public class StreamFormat {
  /// <summary>
  /// The raw 64-bit format value.
  /// </summary>
  public ulong Value { get; set; }
}

}
