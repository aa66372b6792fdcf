// Stands in for the native AVDECC controller library: ADP interface information.

namespace la.native {

/// <summary>
/// One interface an entity advertises on.
/// </summary>
public class InterfaceInformation {
  /// <summary>
  /// MAC address of the interface.
  /// </summary>
  public byte[] MacAddress { get; set; } = new byte[6];
}

}
