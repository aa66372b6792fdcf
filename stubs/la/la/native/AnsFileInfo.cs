// Stands in for the native AVDECC controller library: network state file summaries.

namespace la.native {

/// <summary>
/// Summary of one entity found in a saved network state.
/// </summary>
public class AnsFileInfo {
  /// <summary>
  /// Entity model ID.
  /// </summary>
  public UniqueIdentifier EntityModelID { get; set; } = new UniqueIdentifier();

  /// <summary>
  /// Entity name.
  /// </summary>
  public string EntityName { get; set; } = "";

  /// <summary>
  /// Vendor name.
  /// </summary>
  public string VendorName { get; set; } = "";

  /// <summary>
  /// Model name.
  /// </summary>
  public string ModelName { get; set; } = "";

  /// <summary>
  /// MAC address.
  /// </summary>
  public byte[] MacAddress { get; set; } = new byte[6];

  /// <summary>
  /// Whether the entity is Milan compliant.
  /// </summary>
  public bool IsMilanCompliant { get; set; }

  /// <summary>
  /// Whether the entity is Milan redundant.
  /// </summary>
  public bool IsMilanRedundant { get; set; }

  /// <summary>
  /// Current configuration.
  /// </summary>
  public ushort CurrentConfigurationIndex { get; set; }

  /// <summary>
  /// Current sampling rate.
  /// </summary>
  public SamplingRate CurrentSamplingRate { get; set; } = new SamplingRate();

  /// <summary>
  /// The configuration to apply to it.
  /// </summary>
  public EntityConfiguration EntityConfiguration { get; set; } = new EntityConfiguration();
}

}
