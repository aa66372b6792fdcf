// Stands in for the native AVDECC controller library: stream identifications.

namespace la.native {

/// <summary>
/// A stream of an entity: entity ID and stream index.
/// </summary>
public class StreamIdentification {
  /// <summary>
  /// The entity.
  /// </summary>
  public UniqueIdentifier EntityID { get; set; } = new UniqueIdentifier();

  /// <summary>
  /// The stream descriptor index.
  /// </summary>
  public ushort StreamIndex { get; set; }
}

}
