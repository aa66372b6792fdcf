// Stands in for the native AVDECC controller library: configuration descriptor fields.

namespace la.native {

/// <summary>
/// Read-only fields of a configuration descriptor.
/// </summary>
public class ConfigurationNodeStaticModel {
  /// <summary>
  /// Description, as a localized string.
  /// </summary>
  public LocalizedStringReference LocalizedDescription { get; set; } = new LocalizedStringReference();
}

}
