using System.Text;
using System.Text.Json.Nodes;
using Communication.Dto.Controller;
using Communication.Interfaces;
using Communication.Interfaces.Controller;
using Grpc.Net.Client;
using GrpcAdapters;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EndToEnd.Tests;

/// <summary>
/// The client-side gRPC adapters on one channel to a running service, with the controller state
/// and entity discovery feeds listening.
/// </summary>
public sealed class ServiceClient : IDisposable
{
    /// <summary>Entity id of the test network's stagebox.</summary>
    public const ulong Stagebox = 0x001B92FFFE000001;
    /// <summary>Entity id of the test network's redundant amplifier.</summary>
    public const ulong Amplifier = 0x001B92FFFE000002;

    private readonly List<Action> _stops = [];
    private readonly bool _ownsHost;

    /// <summary>The service the client talks to.</summary>
    public ServiceHost Host { get; }

    /// <summary>The channel all adapters share.</summary>
    public GrpcChannel Channel { get; }

    /// <summary>Entity commands; its discovery events fill <see cref="Entities"/>.</summary>
    public GrpcControllerAdapter Controller { get; }

    /// <summary>Interface selection; its events fill <see cref="States"/>.</summary>
    public GrpcControllerNetworkStateAdapter NetworkState { get; }

    /// <summary>Selected interfaces and online state of the controllers.</summary>
    public ServiceFeed<ControllerEventReceivedEventArgs> States { get; }

    /// <summary>Entities online, updated and offline.</summary>
    public ServiceFeed<EntityDiscoveryEventReceivedEventArgs> Entities { get; }

    /// <summary>
    /// Connects to <paramref name="host"/>, or to a service of its own when none is given.
    /// </summary>
    public ServiceClient(ServiceHost? host = null)
    {
        _ownsHost = host == null;
        Host = host ?? new ServiceHost();
        Channel = GrpcChannel.ForAddress(Host.Address);
        Controller = new GrpcControllerAdapter(Channel);
        NetworkState = new GrpcControllerNetworkStateAdapter(Channel);
        States = Listen(NetworkState);
        Entities = Listen(Controller);
    }

    /// <summary>
    /// A client of a new service whose primary controller is online with the test network (or the
    /// given network state) loaded.
    /// </summary>
    public static async Task<ServiceClient> WithNetwork(byte[]? network = null)
    {
        var client = new ServiceClient();
        await client.NetworkState.SetNetworkInterfaces(new() { [0] = await client.ConnectedInterface() });
        await client.Online();
        await client.Controller.LoadVirtualEntities(network ?? File.ReadAllBytes(ServiceHost.Data("network.json")));
        await client.Entity(Stagebox);
        await client.Entity(Amplifier);
        return client;
    }

    /// <summary>
    /// A client of a new service whose primary controller is online with the test network loaded,
    /// after <paramref name="change"/> has changed it.
    /// </summary>
    public static Task<ServiceClient> WithNetwork(Action<JsonNode> change)
    {
        var network = JsonNode.Parse(File.ReadAllText(ServiceHost.Data("network.json")))!;
        change(network);
        return WithNetwork(Encoding.UTF8.GetBytes(network.ToJsonString()));
    }

    /// <summary>Configuration 0 of the entity at <paramref name="index"/> of a network state.</summary>
    public static JsonNode Configuration(JsonNode network, int index) =>
        network["entities"]![index]!["entityNode"]!["configurations"]!["0"]!;

    /// <summary>Starts a feed on the adapter; it stops with this client.</summary>
    public ServiceFeed<T> Listen<T>(IBaseAdapter<T> adapter) where T : EventArgs
    {
        var feed = new ServiceFeed<T>(adapter);
        _stops.Add(adapter.StopListening);
        return feed;
    }

    /// <summary>Id of a connected interface of this machine, as the service lists it.</summary>
    public async Task<string> ConnectedInterface()
    {
        var feed = Listen(new GrpcNetworkInterfaceAdapter(Channel));
        return (await feed.WaitFor(e => e.AddedEvent is { isConnected: true, isEnabled: true })).AddedEvent!.interfaceId;
    }

    /// <summary>Waits until the controller of <paramref name="index"/> is reported online.</summary>
    public Task Online(uint index = 0) => States.WaitFor(e => e.StatusChangedEvent?.Index == index && e.StatusChangedEvent.IsOnline);

    /// <summary>Waits until the entity is reported online.</summary>
    public async Task<EntityOnlineEventDto> Entity(ulong id) =>
        (await Entities.WaitFor(e => e.EntityOnlineEvent?.Id == id)).EntityOnlineEvent!;

    /// <summary>Waits for an update of the entity that matches.</summary>
    public async Task<EntityUpdatedEventDto> Updated(ulong id, Func<EntityUpdatedEventDto, bool> match) =>
        (await Entities.WaitFor(e => e.EntityUpdatedEvent?.Id == id && match(e.EntityUpdatedEvent))).EntityUpdatedEvent!;

    /// <summary>Stops the feeds and closes the channel, then the service when it is the client's own.</summary>
    public void Dispose()
    {
        _stops.ForEach(stop => stop());
        Channel.Dispose();
        if (_ownsHost) Host.Dispose();
    }
}
