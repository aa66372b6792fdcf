/*
 * Subscribes to the controller's network-interface event stream and turns each protobuf message
 * into NetworkInterfaceEventReceivedEventArgs. CreateEventStream opens an Observe call with an
 * empty subscription, bound to the caller's token. HandleEvent reads the message's Type to choose
 * which payload to unpack from the packed Any in Event, copies its fields into the matching DTO,
 * and hands the result to OnEventReceived. Added and Updated carry the same detail fields, while
 * Removed carries only the interface id.
 */
using Communication.Dto.NetworkInterfaces;
using Communication.Interfaces.NetworkInterfaces;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;
using NetworkInterfaces = MilanController.GRPC.NetworkInterfaces;

namespace GrpcAdapters
{
    public class GrpcNetworkInterfaceAdapter : GrpcBaseAdapter<NetworkInterfacesEvent, NetworkInterfaceEventReceivedEventArgs>, INetworkInterfaceAdapter
    {
        private readonly NetworkInterfaces.NetworkInterfacesClient _client;

        /// <summary>
        /// Builds a channel with the base's CommonGrpcChannelOptions and passes it to the channel
        /// constructor; only the client built on that channel is kept.
        /// </summary>
        public GrpcNetworkInterfaceAdapter(string address) 
            : this(GrpcChannel.ForAddress(address, CommonGrpcChannelOptions)) { }

        public GrpcNetworkInterfaceAdapter(GrpcChannel channel)
        {
            _client = new NetworkInterfaces.NetworkInterfacesClient(channel);
        }

        protected override AsyncServerStreamingCall<NetworkInterfacesEvent> CreateEventStream(CancellationToken token)
        {
            return _client.Observe(new NetworkInterfacesSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(NetworkInterfacesEvent currentEvent)
        {
            NetworkInterfaceEventReceivedEventArgs eventArgs;
            // Type alone decides which message Unpack expects. Unpack throws
            // InvalidProtocolBufferException if the Any holds a different message type than the
            // one named in the branch.
            if (currentEvent.Type == NetworkInterfacesEventType.Added) 
            {
                var interfaceAddedEvent = currentEvent.Event.Unpack<NetworkInterfaceAddedEvent>();
                // IPAddresses is a protobuf repeated field; ToList copies it into a new list owned
                // by the DTO.
                eventArgs = new NetworkInterfaceEventReceivedEventArgs(new InterfaceAddedEventDto(
                    interfaceAddedEvent.InterfaceId,
                    interfaceAddedEvent.Details.Description,
                    interfaceAddedEvent.Details.MacAddress,
                    interfaceAddedEvent.Details.Alias,
                    interfaceAddedEvent.Details.IsConnected,
                    interfaceAddedEvent.Details.IsEnabled,
                    interfaceAddedEvent.Details.IPAddresses.ToList()));
            } 
            else if (currentEvent.Type == NetworkInterfacesEventType.Removed)
            {
                var interfaceRemovedEvent = currentEvent.Event.Unpack<NetworkInterfaceRemovedEvent>();
                eventArgs = new NetworkInterfaceEventReceivedEventArgs(new InterfaceRemovedEventDto(
                    interfaceRemovedEvent.InterfaceId));
            }
            else if (currentEvent.Type == NetworkInterfacesEventType.Updated)
            {
                var interfaceUpdatedEvent = currentEvent.Event.Unpack<NetworkInterfaceUpdatedEvent>();
                eventArgs = new NetworkInterfaceEventReceivedEventArgs(new InterfaceUpdatedEventDto(
                        interfaceUpdatedEvent.InterfaceId,
                        interfaceUpdatedEvent.Details.Description,
                        interfaceUpdatedEvent.Details.MacAddress,
                        interfaceUpdatedEvent.Details.Alias,
                        interfaceUpdatedEvent.Details.IsConnected,
                        interfaceUpdatedEvent.Details.IsEnabled,
                        interfaceUpdatedEvent.Details.IPAddresses.ToList()));
            }
            else 
            {
                // Any other Type value falls back to the shared Unknown args without reading
                // Event, so subscribers are still notified.
                eventArgs = NetworkInterfaceEventReceivedEventArgs.Unknown;
            }
            // Every branch assigns eventArgs, so exactly one event is raised per received message.
            OnEventReceived(eventArgs);
        }
    }
}
