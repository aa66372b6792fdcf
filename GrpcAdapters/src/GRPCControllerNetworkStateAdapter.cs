/*
 * Bridges the controller network-state gRPC service to IControllerNetworkStateAdapter.
 * SetNetworkInterfaces pushes an interface map to the server as a unary call. The server stream
 * opened by CreateEventStream delivers ControllerEvent messages, which HandleEvent converts into
 * ControllerEventReceivedEventArgs. Both paths share the client built once in the constructor.
 */
using Communication.Dto.Controller;
using Communication.Interfaces.Controller;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;

namespace GrpcAdapters
{
    public class GrpcControllerNetworkStateAdapter : GrpcBaseAdapter<ControllerEvent, ControllerEventReceivedEventArgs>, IControllerNetworkStateAdapter
    {
        private readonly ControllerNetworkState.ControllerNetworkStateClient _client;

        /// <summary>
        /// Builds the channel with the shared CommonGrpcChannelOptions and chains to the channel
        /// constructor.
        /// </summary>
        public GrpcControllerNetworkStateAdapter(string address) : this(GrpcChannel.ForAddress(address, CommonGrpcChannelOptions)) { }

        public GrpcControllerNetworkStateAdapter(GrpcChannel channel)
        {
            _client = new ControllerNetworkState.ControllerNetworkStateClient(channel);
        }

        /// <summary>
        /// Keys come from a Dictionary, so each key reaches the request map once, and an empty
        /// dictionary sends an empty map. The returned task completes with the server's reply.
        /// </summary>
        public Task SetNetworkInterfaces(Dictionary<uint, string> interfacesId)
        {
            var req = new SetInterfacesRequest();
            foreach (var (key, value) in interfacesId)
            {
                req.InterfacesId.Add(key, value);
            }

            return _client.SetInterfacesIdAsync(req).ResponseAsync;
        }

        protected override AsyncServerStreamingCall<ControllerEvent> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveState(new ControllerSubscription(), cancellationToken: token);
        }


        protected override void HandleEvent(ControllerEvent currentEvent)
        {
            ControllerEventReceivedEventArgs e;
            // The payload is an Any whose concrete message depends on Type, so Type is checked
            // before Unpack picks the message to read.
            if (currentEvent.Type == ControllerEventType.OnlineStatusChanged)
            {
                var param = currentEvent.Event.Unpack<OnlineStatusChangedEvent>();
                e = new ControllerEventReceivedEventArgs(new OnlineStatusChangedEventDto(param.Index, param.IsOnline));
            }
            else if (currentEvent.Type == ControllerEventType.SelectedInterfaceChanged)
            {
                var param = currentEvent.Event.Unpack<SelectedInterfacesChangedEvent>();
                e = new ControllerEventReceivedEventArgs(new SelectedInterfaceChangedEventDto(param.Index, param.InterfaceId));
            }
            else
            {
                // Unrecognised types still raise an event, using the shared Unknown instance.
                e = ControllerEventReceivedEventArgs.Unknown;
            }

            OnEventReceived(e);
        }
    }
}
