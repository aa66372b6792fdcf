// Stands in for the native AVDECC controller library: AVB interface info.

namespace la.native {

/// <summary>
/// AVB info of an interface.
/// </summary>
public class AvbInterfaceInfo {
  /// <summary>
  /// Propagation delay in nanoseconds.
  /// </summary>
  public uint PropagationDelay { get; set; }
}

}
