// Stands in for the native AVDECC controller library: AVB interface descriptor fields.

namespace la.native {

/// <summary>
/// Read-only fields of an AVB interface descriptor.
/// </summary>
public class AvbInterfaceNodeStaticModel {
  /// <summary>
  /// MAC address of the interface.
  /// </summary>
  public byte[] MacAddress { get; set; } = new byte[6];

  /// <summary>
  /// gPTP clock identity of the interface.
  /// </summary>
  public UniqueIdentifier ClockIdentity { get; set; } = new UniqueIdentifier();
}

}
