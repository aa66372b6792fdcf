// Stands in for the native AVDECC controller library: entity descriptor fields.

namespace la.native {

/// <summary>
/// Read-only fields of the entity descriptor.
/// </summary>
public class EntityNodeStaticModel {
  /// <summary>
  /// Vendor name, as a localized string.
  /// </summary>
  public LocalizedStringReference VendorNameString { get; set; } = new LocalizedStringReference();

  /// <summary>
  /// Model name, as a localized string.
  /// </summary>
  public LocalizedStringReference ModelNameString { get; set; } = new LocalizedStringReference();
}

}
