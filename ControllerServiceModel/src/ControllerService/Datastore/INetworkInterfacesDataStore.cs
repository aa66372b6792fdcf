using ControllerServiceModel.Datastore.Model;

namespace ControllerService.Datastore;

/// <summary>
/// The network interfaces of this machine.
/// </summary>
public interface INetworkInterfacesDataStore
{
    /// <summary>Raised when an interface appears.</summary>
    event EventHandler<NetworkInterface>? InterfaceAdded;

    /// <summary>Raised when an interface disappears.</summary>
    event EventHandler<NetworkInterface>? InterfaceRemoved;

    /// <summary>Raised when an interface changes (enabled, connected, addresses...).</summary>
    event EventHandler<NetworkInterface>? InterfaceChanged;

    /// <summary>The interface with the given id, or null.</summary>
    NetworkInterface? GetInterface(string interfaceId);

    /// <summary>All known interfaces.</summary>
    IReadOnlyCollection<NetworkInterface> GetInterfaces();
}
