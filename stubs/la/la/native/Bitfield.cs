// Stands in for the native AVDECC controller library: enum bitfields.

namespace la.native {

/// <summary>
/// A set of flags as its raw 32-bit value.
/// </summary>
public class Bitfield {
  /// <summary>
  /// The raw flags.
  /// </summary>
  public uint Value { get; set; }
}

}
