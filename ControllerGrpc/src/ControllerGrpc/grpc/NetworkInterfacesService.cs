/*
 * Data store events become NetworkInterfacesEvent messages, each with a type and a payload packed
 * in an Any, and go through one Publisher shared by every open Observe call. Each call wraps its
 * stream in its own ObserverContext and gets the current interfaces as Added events before any
 * later change. Stop detaches the handlers and stops the publisher, and HasAnyObserver tells
 * whether any call is still registered.
 */
using ControllerService.Datastore;
using ControllerServiceModel.Datastore.Model;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using MilanController.GRPC;

namespace ControllerGrpc.grpc;

/// <summary>
/// Streams this machine's network interfaces to subscribed clients: first every known interface as
/// added, then each addition, removal and change reported by the data store.
/// </summary>
internal class NetworkInterfacesService : NetworkInterfaces.NetworkInterfacesBase, IGrpcService
{
    private readonly INetworkInterfacesDataStore _dataStore;
    private readonly Publisher<NetworkInterfacesEvent> _publisher = new("NetworkInterfaces");

    /// <summary>
    /// Subscribes to the data store events; Stop detaches them.
    /// </summary>
    public NetworkInterfacesService(INetworkInterfacesDataStore dataStore)
    {
        _dataStore = dataStore;
        _dataStore.InterfaceAdded += OnInterfaceAdded;
        _dataStore.InterfaceRemoved += OnInterfaceRemoved;
        _dataStore.InterfaceChanged += OnInterfaceChanged;
    }

    /// <summary>
    /// The call stays open until the client cancels it or the service stops.
    /// </summary>
    public override async Task Observe(NetworkInterfacesSubscription request,
        IServerStreamWriter<NetworkInterfacesEvent> responseStream, ServerCallContext context)
    {
        var observer = new ObserverContext<NetworkInterfacesEvent>(responseStream, context);
        // Registered before the snapshot so a change raised meanwhile is not lost.
        var observeTask = _publisher.AddObserver(observer);

        // The shown data store returns a copied list, so changes raised during this loop do not
        // disturb it.
        foreach (var networkInterface in _dataStore.GetInterfaces())
        {
            // The snapshot targets only the new observer, while data store events go to every
            // observer through NotifyObservers.
            _publisher.Publish(new PublishEvent<NetworkInterfacesEvent>(observer, CreateAddedEvent(networkInterface)));
        }

        // The call ends when this task ends.
        await observeTask;
    }

    #region Notify

    private void OnInterfaceAdded(object? sender, NetworkInterface networkInterface)
    {
        _publisher.NotifyObservers(CreateAddedEvent(networkInterface));
    }

    private void OnInterfaceRemoved(object? sender, NetworkInterface networkInterface)
    {
        // A removal carries only the id, so a client must match it against an interface it
        // received earlier.
        _publisher.NotifyObservers(new NetworkInterfacesEvent
        {
            Type = NetworkInterfacesEventType.Removed,
            Event = Any.Pack(new NetworkInterfaceRemovedEvent { InterfaceId = networkInterface.Id })
        });
    }

    private void OnInterfaceChanged(object? sender, NetworkInterface networkInterface)
    {
        // An update carries the full details, as an Added event does, so a client replaces what it
        // holds instead of merging.
        _publisher.NotifyObservers(new NetworkInterfacesEvent
        {
            Type = NetworkInterfacesEventType.Updated,
            Event = Any.Pack(new NetworkInterfaceUpdatedEvent
            {
                InterfaceId = networkInterface.Id,
                Details = CreateDetails(networkInterface)
            })
        });
    }

    #endregion

    private static NetworkInterfacesEvent CreateAddedEvent(NetworkInterface networkInterface)
    {
        return new NetworkInterfacesEvent
        {
            Type = NetworkInterfacesEventType.Added,
            Event = Any.Pack(new NetworkInterfaceAddedEvent
            {
                InterfaceId = networkInterface.Id,
                Details = CreateDetails(networkInterface)
            })
        };
    }

    private static NetworkInterfaceDetails CreateDetails(NetworkInterface networkInterface)
    {
        // Protobuf string fields reject null, hence the empty alias; IPAddresses fills the
        // repeated field through its Add method.
        return new NetworkInterfaceDetails
        {
            Description = networkInterface.Description,
            MacAddress = networkInterface.MacAddress,
            Alias = networkInterface.Alias ?? "",
            IsConnected = networkInterface.Connected,
            IsEnabled = networkInterface.Enabled,
            IPAddresses = { networkInterface.IPAddresses }
        };
    }

    #region Stop

    public void Stop()
    {
        // The handlers are detached before the publisher stops, so no event is sent to a stopped
        // publisher.
        _dataStore.InterfaceAdded -= OnInterfaceAdded;
        _dataStore.InterfaceRemoved -= OnInterfaceRemoved;
        _dataStore.InterfaceChanged -= OnInterfaceChanged;
        _publisher.Stop();
    }

    public bool HasAnyObserver() => _publisher.NumberOfObservers > 0;

    #endregion

    #region IGrpcService

    /// <summary>
    /// Binds the generated service methods to this instance's overrides.
    /// </summary>
    public ServerServiceDefinition ServerServiceDefinition => NetworkInterfaces.BindService(this);

    #endregion
}
