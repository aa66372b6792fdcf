// Stands in for the native AVDECC controller library: one network interface of this machine.
using System.Collections.Generic;

namespace la.native {

/// <summary>
/// A network interface of this machine as the library reports it.
/// </summary>
public class NetworkInterface {
  /// <summary>
  /// Identifier used to open the interface.
  /// </summary>
  public string Id { get; set; } = "";

  /// <summary>
  /// Description.
  /// </summary>
  public string Description { get; set; } = "";

  /// <summary>
  /// User-friendly name.
  /// </summary>
  public string Alias { get; set; } = "";

  /// <summary>
  /// MAC address.
  /// </summary>
  public byte[] MacAddress { get; set; } = new byte[6];

  /// <summary>
  /// Kind of interface.
  /// </summary>
  public la.networkInterface.Interface.Type Type { get; set; }

  /// <summary>
  /// Whether the interface is enabled.
  /// </summary>
  public bool IsEnabled { get; set; }

  /// <summary>
  /// Whether the interface has a link.
  /// </summary>
  public bool IsConnected { get; set; }

  /// <summary>
  /// Whether the interface is virtual.
  /// </summary>
  public bool IsVirtual { get; set; }

  /// <summary>
  /// Unicast addresses.
  /// </summary>
  public List<System.Net.IPAddress> IPAddresses { get; set; } = new List<System.Net.IPAddress>();
}

}
