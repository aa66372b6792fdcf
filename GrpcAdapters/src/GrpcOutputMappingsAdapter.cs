/*
 * Reads and writes per-entity dynamic output channel mappings over the DynamicMappings gRPC
 * client. HandleEvent converts each DynamicMappingsChangedEvent into a list of DynamicMappingsDto
 * under the event's entity id. SetMappings does the reverse: it builds ChannelMapping messages
 * from DTOs and sends them for one entity inside SafeClientCall.
 */
using Communication.Dto.DynamicMappings;
using Communication.Interfaces.DynamicMappings;
using Google.Protobuf;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;
using DynamicMappings = MilanController.GRPC.DynamicMappings;

namespace GrpcAdapters
{
    public class GrpcOutputMappingsAdapter : GrpcBaseAdapter<DynamicMappingsChangedEvent, DynamicOutputMappingsReceivedEventArgs>, IDynamicOutputMappingsAdapter
    {
        private readonly DynamicMappings.DynamicMappingsClient _client;

        public GrpcOutputMappingsAdapter(string address)
            : this(GrpcChannel.ForAddress(address, CommonGrpcChannelOptions)) { }

        public GrpcOutputMappingsAdapter(GrpcChannel channel)
        {
            _client = new DynamicMappings.DynamicMappingsClient(channel);
        }

        protected override AsyncServerStreamingCall<DynamicMappingsChangedEvent> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveDynamicOutputMappings(new DynamicMappingsSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(DynamicMappingsChangedEvent currentEvent)
        {
            // Every entry in the message's Mappings is converted, keeping its stream index, stream
            // channel and cluster index unchanged; ToList materializes the list before subscribers
            // see it.
            OnEventReceived(new DynamicOutputMappingsReceivedEventArgs(currentEvent.EntityId,
                currentEvent.Mappings.Select(m => new DynamicMappingsDto(m.StreamIndex, m.StreamChannel, m.ClusterIndex)).ToList()));
        }

        public Task SetMappings(ulong entityId, IEnumerable<DynamicMappingsDto> mappings) => SafeClientCall(async () =>
        {
            var request = new SetDynamicMappingRequest()
            {
                EntityId = entityId
            };
            // Select is lazy, so Add enumerates the caller's DTO sequence here, inside the safe
            // call; an empty sequence sends a request with no mappings.
            request.Mappings.Add(mappings.Select(m => new ChannelMapping()
            {
                StreamIndex = m.StreamIndex,
                StreamChannel = m.StreamChannel,
                ClusterIndex = m.ClusterIndex
            }));
            await _client.SetDynamicOutputMappingAsync(request);
        });
    }
}
