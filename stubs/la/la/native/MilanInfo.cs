// Stands in for the native AVDECC controller library: Milan info.

namespace la.native {

/// <summary>
/// Milan information of an entity.
/// </summary>
public class MilanInfo {
  /// <summary>
  /// Milan certification version.
  /// </summary>
  public uint CertificationVersion { get; set; }

  /// <summary>
  /// Features (la.avdecc.entity.MilanInfoFeaturesFlag).
  /// </summary>
  public Bitfield FeaturesFlags { get; set; } = new Bitfield();
}

}
