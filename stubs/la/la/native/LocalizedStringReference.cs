// Stands in for the native AVDECC controller library: localized string references.

namespace la.native {

/// <summary>
/// A reference into the localized strings of a configuration (0xFFFF: none).
/// </summary>
public class LocalizedStringReference {
  /// <summary>
  /// The raw reference: offset of the strings descriptor in the high 13 bits, index within it in the low 3.
  /// </summary>
  public ushort Value { get; set; } = 0xFFFF;

  /// <summary>
  /// True unless this is the null reference.
  /// </summary>
  public bool IsValid() => Value != 0xFFFF;

  /// <summary>
  /// Index of the string among all localized strings of the configuration (7 per strings descriptor).
  /// </summary>
  public ushort GetGlobalOffset() => (ushort)((Value >> 3) * 7 + (Value & 0x7));
}

}
