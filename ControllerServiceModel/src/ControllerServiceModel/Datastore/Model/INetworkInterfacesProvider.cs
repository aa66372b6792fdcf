namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Source of network interface notifications.
/// </summary>
public interface INetworkInterfacesProvider
{
    /// <summary>Raised when an interface appears.</summary>
    event EventHandler<NetworkInterface>? InterfaceAdded;
    /// <summary>Raised when an interface disappears.</summary>
    event EventHandler<NetworkInterface>? InterfaceRemoved;
    /// <summary>Raised when an interface changes.</summary>
    event EventHandler<NetworkInterface>? InterfaceChanged;
}
