// Stands in for the native AVDECC controller library: entity descriptor fields.

namespace la.native {

/// <summary>
/// Changeable fields of the entity descriptor.
/// </summary>
public class EntityNodeDynamicModel {
  /// <summary>
  /// Entity name.
  /// </summary>
  public AvdeccFixedString EntityName { get; set; } = new AvdeccFixedString();

  /// <summary>
  /// Firmware version.
  /// </summary>
  public AvdeccFixedString FirmwareVersion { get; set; } = new AvdeccFixedString();

  /// <summary>
  /// Index of the current configuration.
  /// </summary>
  public ushort CurrentConfiguration { get; set; }
}

}
