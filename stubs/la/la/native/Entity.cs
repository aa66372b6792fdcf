// Stands in for the native AVDECC controller library: ADP entity information.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// What an entity advertises.
/// </summary>
public class Entity {
  /// <summary>
  /// Entity ID.
  /// </summary>
  public UniqueIdentifier EntityID { get; set; } = new UniqueIdentifier();

  /// <summary>
  /// Entity model ID.
  /// </summary>
  public UniqueIdentifier EntityModelID { get; set; } = new UniqueIdentifier();

  /// <summary>
  /// Number of stream outputs.
  /// </summary>
  public ushort TalkerStreamSources { get; set; }

  /// <summary>
  /// Talker capabilities (la.avdecc.entity.TalkerCapability).
  /// </summary>
  public Bitfield TalkerCapabilities { get; set; } = new Bitfield();

  /// <summary>
  /// Number of stream inputs.
  /// </summary>
  public ushort ListenerStreamSinks { get; set; }

  /// <summary>
  /// Listener capabilities (la.avdecc.entity.ListenerCapability).
  /// </summary>
  public Bitfield ListenerCapabilities { get; set; } = new Bitfield();

  /// <summary>
  /// Advertising interfaces by AVB interface index.
  /// </summary>
  public Dictionary<ushort, InterfaceInformation> InterfacesInformation { get; set; } = new Dictionary<ushort, InterfaceInformation>();
}

}
