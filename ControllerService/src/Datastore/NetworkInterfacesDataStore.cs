using System.Collections.Concurrent;
using ControllerServiceModel.Datastore.Model;
using NLog;

namespace ControllerService.Datastore;

/// <summary>
/// Keeps the network interfaces the provider reports. Ethernet interfaces are always kept, and
/// so are the additional types the service is configured with; interfaces of other types are
/// left out with a warning.
/// </summary>
public class NetworkInterfacesDataStore : INetworkInterfacesDataStore
{
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    private readonly ConcurrentDictionary<string, NetworkInterface> _interfaces = new();
    private readonly HashSet<NetworkInterface.InterfaceType> _handledTypes;

    /// <inheritdoc/>
    public event EventHandler<NetworkInterface>? InterfaceAdded;

    /// <inheritdoc/>
    public event EventHandler<NetworkInterface>? InterfaceRemoved;

    /// <inheritdoc/>
    public event EventHandler<NetworkInterface>? InterfaceChanged;

    /// <summary>
    /// Follows the provider; interfaces of the additional types are kept besides Ethernet ones.
    /// </summary>
    public NetworkInterfacesDataStore(INetworkInterfacesProvider provider, NetworkInterface.InterfaceType[] additionalInterfaceTypes)
    {
        _handledTypes = [NetworkInterface.InterfaceType.ETHERNET, .. additionalInterfaceTypes];

        provider.InterfaceAdded += OnInterfaceAdded;
        provider.InterfaceRemoved += OnInterfaceRemoved;
        provider.InterfaceChanged += OnInterfaceChanged;
    }

    /// <inheritdoc/>
    public NetworkInterface? GetInterface(string interfaceId)
    {
        return _interfaces.TryGetValue(interfaceId, out var networkInterface) ? networkInterface : null;
    }

    /// <inheritdoc/>
    public IReadOnlyCollection<NetworkInterface> GetInterfaces()
    {
        return _interfaces.Values.ToList();
    }

    private bool IsHandled(NetworkInterface networkInterface)
    {
        if (_handledTypes.Contains(networkInterface.Type))
            return true;

        _logger.Warn($"Interface {networkInterface.Id} ({networkInterface.Description}) of type {networkInterface.Type} ignored");
        return false;
    }

    private void OnInterfaceAdded(object? sender, NetworkInterface networkInterface)
    {
        if (!IsHandled(networkInterface))
            return;

        _interfaces[networkInterface.Id] = networkInterface;
        InterfaceAdded?.Invoke(this, networkInterface);
    }

    private void OnInterfaceRemoved(object? sender, NetworkInterface networkInterface)
    {
        if (_interfaces.TryRemove(networkInterface.Id, out _))
            InterfaceRemoved?.Invoke(this, networkInterface);
    }

    private void OnInterfaceChanged(object? sender, NetworkInterface networkInterface)
    {
        if (!IsHandled(networkInterface))
            return;

        _interfaces[networkInterface.Id] = networkInterface;
        InterfaceChanged?.Invoke(this, networkInterface);
    }
}
