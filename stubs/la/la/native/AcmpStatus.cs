// Stands in for the native AVDECC controller library: ACMP status codes.

namespace la.native {

/// <summary>
/// An ACMP status code.
/// </summary>
public class AcmpStatus {
  /// <summary>
  /// The raw status code (0 is success).
  /// </summary>
  public byte Value { get; set; }
}

}
