/*
 * Keeps a concurrent map from interface id to NetworkInterface, fed by events from the interface
 * adapter. StartListening must run first: it resets the map to hold only the NotSelected
 * placeholder, subscribes, and then starts the adapter. Add and Remove events change the map and
 * raise InterfaceCollectionChanged with a freshly sorted snapshot. Update events change the stored
 * instance in place and raise InterfaceUpdated. StopListening stops the adapter before
 * unsubscribing.
 */
using System.Collections.Concurrent;
using Communication.Dto.NetworkInterfaces;
using Communication.Interfaces.NetworkInterfaces;

namespace Model.NetworkInterfaces;

public class NetworkInterfaceService : INetworkInterfaceService
{
    private readonly INetworkInterfaceAdapter _interfaceAdapter;
    
    private readonly ConcurrentDictionary<string, NetworkInterface> _interfaces =
        [];

    public NetworkInterfaceService(INetworkInterfaceAdapter interfaceAdapter)
    {
        _interfaceAdapter = interfaceAdapter;
    }

    public event EventHandler<NetworkInterfaceCollectionChangedEventArgs>? InterfaceCollectionChanged;
    public event EventHandler<InterfaceUpdatedEventArgs>? InterfaceUpdated;
    /// <summary>
    /// Builds a new sorted list on every read using NetworkInterface.CompareTo, so the placeholder
    /// comes first and callers get a copy unaffected by later events.
    /// </summary>
    public IReadOnlyList<INetworkInterface> AvailableInterfaces =>
        _interfaces.Values.OrderBy(x => x).ToList().AsReadOnly();

    public void StartListening()
    {
        // Clearing drops interfaces left from an earlier session; re-adding the placeholder keeps
        // a "None" choice in AvailableInterfaces.
        _interfaces.Clear();
        _interfaces.TryAdd(NetworkInterface.NotSelected.Id, NetworkInterface.NotSelected);
        
        // Subscribing before the adapter starts means events it raises right away are not missed.
        _interfaceAdapter.EventReceived += InterfaceAdapterEventReceived;
        _interfaceAdapter.StartListening();
    }
    public void StopListening()
    {
        _interfaceAdapter.StopListening();
        _interfaceAdapter.EventReceived -= InterfaceAdapterEventReceived;
    }
    
    public INetworkInterface? GetInterfaceById(string id)
    {
        _interfaces.TryGetValue(id, out var iface);
        return iface;
    }

    private void InterfaceAdapterEventReceived(object? sender, NetworkInterfaceEventReceivedEventArgs e)
    {
        // Undefined events are dropped before any other check and raise nothing.
        if (e.Type == NetworkInterfaceEventType.Undefined)
        {
            return;
        }

        if (e.Type == NetworkInterfaceEventType.Add)
        {
            // TryAdd keeps the existing instance when the id is already present, yet the
            // collection-changed event below is raised either way.
            _interfaces.TryAdd(e.AddedEvent!.interfaceId,
                NetworkInterface.FromAddEvent(e.AddedEvent));

            InterfaceCollectionChanged?.Invoke(this, new NetworkInterfaceCollectionChangedEventArgs(AvailableInterfaces));
        }

        if (e.Type == NetworkInterfaceEventType.Remove)
        {
            // Removing an unknown id is a no-op, but the collection-changed event still fires.
            _interfaces.TryRemove(e.RemovedEvent!.interfaceId,
                out _);

            InterfaceCollectionChanged?.Invoke(this, new NetworkInterfaceCollectionChangedEventArgs(AvailableInterfaces));
        }

        if (e.Type == NetworkInterfaceEventType.Update)
        {
            // Updates for ids not in the map are dropped and raise no event.
            if (_interfaces.TryGetValue(e.UpdatedEvent.interfaceId,
                    out var iface))
            {
                iface.Update(e.UpdatedEvent);
                InterfaceUpdated?.Invoke(this, new InterfaceUpdatedEventArgs(iface));
            }
        }
    }
}
