// Stands in for the native AVDECC controller library: stream info.

namespace la.native {

/// <summary>
/// Stream info last reported for a stream.
/// </summary>
public class StreamDynamicInfo {
  /// <summary>
  /// Whether the talker reported a failure.
  /// </summary>
  public bool HasTalkerFailed { get; set; }

  /// <summary>
  /// Stream ID, if known.
  /// </summary>
  public UniqueIdentifier? StreamID { get; set; }

  /// <summary>
  /// Accumulated MSRP latency, if known.
  /// </summary>
  public uint? MsrpAccumulatedLatency { get; set; }

  /// <summary>
  /// MSRP failure code, if any.
  /// </summary>
  public la.avdecc.entity.model.MsrpFailureCode? MsrpFailureCode { get; set; }

  /// <summary>
  /// Probing status, if known.
  /// </summary>
  public la.avdecc.entity.model.ProbingStatus? ProbingStatus { get; set; }

  /// <summary>
  /// ACMP status, if known.
  /// </summary>
  public AcmpStatus? AcmpStatus { get; set; }
}

}
