// Stands in for the native AVDECC controller library: media clock chain links.

namespace la.native {

/// <summary>
/// One link of a media clock chain.
/// </summary>
public class MediaClockChainNode {
  /// <summary>
  /// Entity of this link.
  /// </summary>
  public UniqueIdentifier EntityID { get; set; } = new UniqueIdentifier();

  /// <summary>
  /// State of this link.
  /// </summary>
  public la.avdecc.controller.model.MediaClockChainNode.Status Status { get; set; }
}

}
