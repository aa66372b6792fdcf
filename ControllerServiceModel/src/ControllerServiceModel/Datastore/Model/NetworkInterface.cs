namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// A network interface of this machine.
/// </summary>
public class NetworkInterface(string id, bool isVirtual, string macAddress, NetworkInterface.InterfaceType type, string description)
{
    /// <summary>
    /// Kind of network interface.
    /// </summary>
    public enum InterfaceType
    {
        /// <summary>Other.</summary>
        UNKNOWN,
        /// <summary>Loopback.</summary>
        LOOPBACK,
        /// <summary>Wired Ethernet.</summary>
        ETHERNET,
        /// <summary>Wi-Fi.</summary>
        WIFI,
        /// <summary>Apple Wireless Direct Link.</summary>
        AWDL,
    }

    /// <summary>Interface id.</summary>
    public string Id { get; } = id;
    /// <summary>True for virtual interfaces.</summary>
    public bool IsVirtual { get; } = isVirtual;
    /// <summary>MAC address as dash-separated hex pairs.</summary>
    public string MacAddress { get; } = macAddress;
    /// <summary>Kind of interface.</summary>
    public InterfaceType Type { get; } = type;
    /// <summary>Description.</summary>
    public string Description { get; } = description;
    /// <summary>True when enabled.</summary>
    public bool Enabled { get; set; }
    /// <summary>True when the link is up.</summary>
    public bool Connected { get; set; }
    /// <summary>User-facing name.</summary>
    public string Alias { get; set; }
    /// <summary>IP addresses.</summary>
    public IReadOnlyList<string> IPAddresses { get; set; }
}
