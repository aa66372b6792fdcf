// Stands in for the native AVDECC controller library: fixed-size names.

namespace la.native {

/// <summary>
/// A name as stored in a descriptor.
/// </summary>
public class AvdeccFixedString {
  /// <summary>
  /// The text.
  /// </summary>
  public string Value { get; set; } = "";
}

}
