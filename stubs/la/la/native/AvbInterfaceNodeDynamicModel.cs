// Stands in for the native AVDECC controller library: AVB interface state.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// Changeable fields and state of an AVB interface.
/// </summary>
public class AvbInterfaceNodeDynamicModel {
  /// <summary>
  /// Current grandmaster.
  /// </summary>
  public UniqueIdentifier GptpGrandmasterID { get; set; } = new UniqueIdentifier();

  /// <summary>
  /// gPTP domain.
  /// </summary>
  public byte GptpDomainNumber { get; set; }

  /// <summary>
  /// Last AVB info, if any was received.
  /// </summary>
  public AvbInterfaceInfo? AvbInterfaceInfo { get; set; }

  /// <summary>
  /// Counters, if any were received.
  /// </summary>
  public Dictionary<la.avdecc.entity.AvbInterfaceCounterValidFlag, uint>? Counters { get; set; }
}

}
