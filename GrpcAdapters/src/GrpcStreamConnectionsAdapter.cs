/*
 * Observes audio stream connections between talkers and listeners through the StreamConnections
 * gRPC client. Each Connection message becomes a StreamConnectionDto that pairs the listener
 * entity and stream index with the talker entity and stream index. It also gets an event type
 * derived from the message's status. MapStreamConnectionType translates the protobuf
 * ConnectionStatus into the same-named StreamConnectionEventType, so the event args carry the
 * communication-layer enum rather than the generated one.
 */
using Communication.Dto.StreamConnection;
using Communication.Interfaces.StreamConnections;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;
using StreamConnections = MilanController.GRPC.StreamConnections;

namespace GrpcAdapters
{
    public class GrpcStreamConnectionsAdapter : GrpcBaseAdapter<Connection, StreamConnectionReceivedEventArgs>, IStreamConnectionsAdapter
    {
        private readonly StreamConnections.StreamConnectionsClient _client;
        /// <summary>
        /// Builds the channel from the address with the default channel options; no
        /// CommonGrpcChannelOptions are passed here.
        /// </summary>
        public GrpcStreamConnectionsAdapter(string addres)
            : this(GrpcChannel.ForAddress(addres)) { }
        public GrpcStreamConnectionsAdapter(GrpcChannel channel)
        {
            _client = new StreamConnections.StreamConnectionsClient(channel);
        }

        protected override AsyncServerStreamingCall<Connection> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveAudioStreamConnections(new StreamConnectionsSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(Connection currentEvent)
        {
            // The status is mapped first, so that one event carries both the two stream endpoints
            // and the status of the connection.
            StreamConnectionEventType type = MapStreamConnectionType(currentEvent.Status);
            // Both stream indexes are narrowed to ushort, which drops the bits above 16; for
            // example, a listener index of 70000 arrives as 4464.
            OnEventReceived(new StreamConnectionReceivedEventArgs(new StreamConnectionDto(currentEvent.ListenerEntityId, (ushort)currentEvent.ListenerStreamIndex, currentEvent.TalkerEntityId, (ushort)currentEvent.TalkerStreamIndex), type));
        }

        /// <summary>
        /// A stateless lookup where each listed status returns the member of the same name. A
        /// ConnectionStatus value with no case here falls through to Unknown instead of throwing.
        /// </summary>
        private StreamConnectionEventType MapStreamConnectionType(ConnectionStatus status)
        {
            switch (status)
            {
                // Connected and Disconnected come first; the remaining cases pass the offline and
                // error statuses through with their names unchanged.
                case ConnectionStatus.Connected:
                    return StreamConnectionEventType.Connected;
                case ConnectionStatus.Disconnected:
                    return StreamConnectionEventType.Disconnected;
                case ConnectionStatus.TalkerOffline:
                    return StreamConnectionEventType.TalkerOffline;
                case ConnectionStatus.FormatError:
                    return StreamConnectionEventType.FormatError;
                case ConnectionStatus.DifferentAvbInterfacesError:
                    return StreamConnectionEventType.DifferentAvbInterfacesError;
                case ConnectionStatus.AvbInterfaceDownError:
                    return StreamConnectionEventType.AvbInterfaceDownError;
                case ConnectionStatus.DifferentGrandmastersError:
                    return StreamConnectionEventType.DifferentGrandmastersError;
                case ConnectionStatus.AcmpError:
                    return StreamConnectionEventType.AcmpError;
                // Each MSRP status maps to its own member instead of collapsing into
                // MsrpErrorUnknown, so subscribers can tell the specific MSRP statuses apart.
                case ConnectionStatus.MsrpErrorUnknown:
                    return StreamConnectionEventType.MsrpErrorUnknown;
                case ConnectionStatus.MsrpErrorInsufficientBandwidth:
                    return StreamConnectionEventType.MsrpErrorInsufficientBandwidth;
                case ConnectionStatus.MsrpErrorInsufficientResources:
                    return StreamConnectionEventType.MsrpErrorInsufficientResources;
                case ConnectionStatus.MsrpErrorInsufficientTrafficClassBandwidth:
                    return StreamConnectionEventType.MsrpErrorInsufficientTrafficClassBandwidth;
                case ConnectionStatus.MsrpErrorStreamIdInUse:
                    return StreamConnectionEventType.MsrpErrorStreamIdInUse;
                case ConnectionStatus.MsrpErrorStreamDestinationAddressInUse:
                    return StreamConnectionEventType.MsrpErrorStreamDestinationAddressInUse;
                case ConnectionStatus.MsrpErrorStreamPreemptedByHigherRank:
                    return StreamConnectionEventType.MsrpErrorStreamPreemptedByHigherRank;
                case ConnectionStatus.MsrpErrorLatencyHasChanged:
                    return StreamConnectionEventType.MsrpErrorLatencyHasChanged;
                case ConnectionStatus.MsrpErrorEgressPortNotAvbCapable:
                    return StreamConnectionEventType.MsrpErrorEgressPortNotAvbCapable;
                case ConnectionStatus.MsrpErrorUseDifferentDestinationAddress:
                    return StreamConnectionEventType.MsrpErrorUseDifferentDestinationAddress;
                case ConnectionStatus.MsrpErrorOutOfMsrpResources:
                    return StreamConnectionEventType.MsrpErrorOutOfMsrpResources;
                case ConnectionStatus.MsrpErrorOutOfMmrpResources:
                    return StreamConnectionEventType.MsrpErrorOutOfMmrpResources;
                case ConnectionStatus.MsrpErrorCannotStoreDestinationAddress:
                    return StreamConnectionEventType.MsrpErrorCannotStoreDestinationAddress;
                case ConnectionStatus.MsrpErrorPriorityIsNotAnSrClass:
                    return StreamConnectionEventType.MsrpErrorPriorityIsNotAnSrClass;
                case ConnectionStatus.MsrpErrorMaxFrameSizeTooLarge:
                    return StreamConnectionEventType.MsrpErrorMaxFrameSizeTooLarge;
                case ConnectionStatus.MsrpErrorMaxFanInPortsLimitReached:
                    return StreamConnectionEventType.MsrpErrorMaxFanInPortsLimitReached;
                case ConnectionStatus.MsrpErrorFirstValueChangedForStreamId:
                    return StreamConnectionEventType.MsrpErrorFirstValueChangedForStreamId;
                case ConnectionStatus.MsrpErrorVlanBlockedOnEgress:
                    return StreamConnectionEventType.MsrpErrorVlanBlockedOnEgress;
                case ConnectionStatus.MsrpErrorVlanTaggingDisabledOnEgress:
                    return StreamConnectionEventType.MsrpErrorVlanTaggingDisabledOnEgress;
                case ConnectionStatus.MsrpErrorSrClassPriorityMismatch:
                    return StreamConnectionEventType.MsrpErrorSrClassPriorityMismatch;
                // This also covers numeric values the generated enum does not name, which protobuf
                // keeps on the field as-is; they all report Unknown.
                default:
                    return StreamConnectionEventType.Unknown;
            }
        }
    }
}
