/*
 * Adds, removes and observes dynamic input mappings through the DynamicMappings gRPC service.
 * AddMapping and RemoveMapping each turn a DynamicMappingsDto into a ChannelMapping message and
 * send it, together with the whole entity list, in one request run through the base class's
 * SafeClientCall. The observation stream reports mappings per entity, and HandleEvent converts
 * them back into DTOs.
 */
using Communication.Dto.DynamicMappings;
using Communication.Interfaces.DynamicMappings;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;

namespace GrpcAdapters
{
    public class GrpcInputMappingsAdapter : GrpcBaseAdapter<DynamicMappingsChangedEvent, DynamicInputMappingsReceivedEventArgs>, IDynamicInputMappingsAdapter
    {
        private readonly DynamicMappings.DynamicMappingsClient _client;

        public GrpcInputMappingsAdapter(string address) : this(GrpcChannel.ForAddress(address, CommonGrpcChannelOptions)) { }

        public GrpcInputMappingsAdapter(GrpcChannel channel)
        {
            _client = new DynamicMappings.DynamicMappingsClient(channel);
        }

        public Task RemoveMapping(IEnumerable<ulong> entityIdList, DynamicMappingsDto mapping)
        {
            return SafeClientCall(async () =>
            {
                // The DTO fields copy one-to-one into ChannelMapping, exactly as AddMapping builds
                // them, so adding and later removing the same DTO describe the same stream index,
                // channel and cluster.
                var req = new RemoveDynamicMappingRequest { Mapping = new ChannelMapping { StreamIndex = mapping.StreamIndex, StreamChannel = mapping.StreamChannel, ClusterIndex = mapping.ClusterIndex } };
                req.EntityIdList.AddRange(entityIdList);
                await _client.RemoveDynamicInputMappingAsync(req);
            });
        }

        public Task AddMapping(IEnumerable<ulong> entityIdList, DynamicMappingsDto mapping)
        {
            return SafeClientCall(async () =>
            {
                var req = new AddDynamicMappingRequest { Mapping = new ChannelMapping { StreamIndex = mapping.StreamIndex, StreamChannel = mapping.StreamChannel, ClusterIndex = mapping.ClusterIndex } };
                req.EntityIdList.AddRange(entityIdList);
                await _client.AddDynamicInputMappingAsync(req);
            });
        }


        protected override AsyncServerStreamingCall<DynamicMappingsChangedEvent> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveDynamicInputMappings(new DynamicMappingsSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(DynamicMappingsChangedEvent currentEvent)
        {
            // The mappings are materialised with ToList before the event is raised. An empty
            // mapping list still raises an event, carrying an empty list.
            var mappings = currentEvent.Mappings.Select(m => new DynamicMappingsDto(m.StreamIndex, m.StreamChannel, m.ClusterIndex)).ToList();
            OnEventReceived(new DynamicInputMappingsReceivedEventArgs(currentEvent.EntityId, mappings));
        }
    }
}
