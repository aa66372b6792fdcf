/*
 * Models one network interface that is built from an add-event DTO and then changed in place by
 * update DTOs. After each update it raises PropertyChanged, so listeners can re-read its
 * properties. Equality is derived from a hash of identity and state fields. Ordering puts the
 * NotSelected placeholder first and sorts every other interface by alias.
 */
using System.Collections.Immutable;
using Communication.Dto.NetworkInterfaces;

namespace Model.NetworkInterfaces;

public class NetworkInterface : INetworkInterface, IComparable<INetworkInterface>
{
    public event EventHandler? PropertyChanged;

    public static NetworkInterface FromAddEvent(InterfaceAddedEventDto addEvent) => new(
        addEvent.interfaceId,
        addEvent.description,
        Controller.MacAddress.FromString(addEvent.macAddress),
        addEvent.alias,
        addEvent.isConnected,
        addEvent.isEnabled,
        addEvent.ipAddresses
    );

    /// <summary>
    /// Overwrites the five mutable fields from the DTO, then raises PropertyChanged once; the id
    /// and IP address list are not read from the update, so they keep the values given at creation.
    /// </summary>
    public void Update(InterfaceUpdatedEventDto updateEvent)
    {
        _description = updateEvent.description;
        _macAddress = Controller.MacAddress.FromString(updateEvent.macAddress);
        _alias = updateEvent.alias;
        _isConnected = updateEvent.isConnected;
        _isEnabled = updateEvent.isEnabled;
        
        PropertyChanged?.Invoke(this, EventArgs.Empty);
    }

    private NetworkInterface(string id, string description, Controller.MacAddress macAddress, string alias, bool isConnected, bool isEnabled,List<string> ipAddresses)
    {
        _id = id;
        _description = description;
        _macAddress = macAddress;
        _alias = alias;
        _isConnected = isConnected;
        _isEnabled = isEnabled;
        _ipAddresses = ipAddresses;
    }

    public string Id => _id;
    public string Description => _description;
    public Controller.MacAddress MacAddress => _macAddress;
    public string Alias => _alias;
    public bool IsConnected => _isConnected;
    public bool IsEnabled => _isEnabled;
    /// <summary>
    /// Returns a read-only wrapper over the internal list, so callers cannot add or remove
    /// addresses through it.
    /// </summary>
    public IReadOnlyList<string> IpAddresses => _ipAddresses.AsReadOnly();
    
    private readonly string _id;
    private string _description;
    private Controller.MacAddress _macAddress;
    private string _alias;
    private bool _isConnected;
    private bool _isEnabled;
    private List<string> _ipAddresses;

    /// <summary>
    /// Placeholder meaning no interface is chosen: "None" description and alias, default MAC, both
    /// flags false and a single empty-string address; NetworkInterfaceService seeds its map with it
    /// under its Id.
    /// </summary>
    public static NetworkInterface NotSelected { get; } = new(string.Empty, "None", default, "None", false, false,["",]);

    /// <summary>
    /// Two instances count as equal when their combined hashes match, so only the six fields hashed
    /// below matter and IP addresses play no part; non-NetworkInterface objects are never equal.
    /// </summary>
    public override bool Equals(object? obj)
    {
        return obj is NetworkInterface other && GetHashCode() == other.GetHashCode();
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(Id, Description, MacAddress, Alias, IsConnected, IsEnabled);
    }

    /// <summary>
    /// Puts null after this instance, the NotSelected placeholder before anything else, and orders
    /// the rest by Alias with string.CompareTo, e.g. "Eth0" sorts before "Wifi".
    /// </summary>
    public int CompareTo(INetworkInterface? other)
    {
        if (other == null)
        {
            return 1;
        }

        if (NotSelected.Equals(this))
        {
            return -1;
        }

        if (NotSelected.Equals(other))
        {
            return 1;
        }
        
        return Alias.CompareTo(other.Alias);
    }
}
