// Stands in for the native AVDECC controller library: EUI-64 identifiers.

namespace la.native {

/// <summary>
/// An EUI-64 identifier (entity, entity model, stream, grandmaster).
/// </summary>
public class UniqueIdentifier {
  /// <summary>
  /// A null identifier.
  /// </summary>
  public UniqueIdentifier() {
  }

  public UniqueIdentifier(ulong value) {
    Value = value;
  }

  /// <summary>
  /// The raw 64-bit value; NullValue while unset.
  /// </summary>
  public ulong Value { get; set; } = NullValue;

  /// <summary>
  /// The value of a null identifier.
  /// </summary>
  public const ulong NullValue = 0xFFFFFFFFFFFFFFFF;

  /// <summary>
  /// The value of an identifier that was never initialized.
  /// </summary>
  public const ulong UninitializedValue = 0;

  /// <summary>
  /// Neither null nor uninitialized.
  /// </summary>
  public bool IsValid() => Value != NullValue && Value != UninitializedValue;
}

}
