/*
 * Reads and renames input streams through the StreamsInfo gRPC client. Name changes arrive on the
 * ObserveInputStreamsName stream and are forwarded one at a time as StreamNameReceivedEventArgs.
 * SetStreamName sends a SetInputStreamName request inside SafeClientCall.
 */
using Communication.Interfaces.StreamName;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;
using StreamsInfo = MilanController.GRPC.StreamsInfo;

namespace GrpcAdapters
{
    public class GrpcStreamInputNameAdapter : GrpcBaseAdapter<StreamNameUpdate, StreamNameReceivedEventArgs>, IStreamInputNameAdapter
    {
        private readonly StreamsInfo.StreamsInfoClient _client;
        public GrpcStreamInputNameAdapter(string addres)
            : this(GrpcChannel.ForAddress(addres)) { }
        public GrpcStreamInputNameAdapter(GrpcChannel channel)
        {
            _client = new StreamsInfo.StreamsInfoClient(channel);
        }

        /// <summary>
        /// streamIndex goes into the request as a full uint, while incoming events report the index
        /// narrowed to ushort. updateRedundant defaults to false and maps straight to the request
        /// flag.
        /// </summary>
        public Task SetStreamName(ulong entityId, uint streamIndex, string name, bool updateRedundant = false) => SafeClientCall(async () =>
        {
            await _client.SetInputStreamNameAsync(new SetStreamNameRequest
            {
                EntityId = entityId,
                StreamIndex = streamIndex,
                Name = name,
                UpdateRedundant = updateRedundant,
            });
        });

        protected override AsyncServerStreamingCall<StreamNameUpdate> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveInputStreamsName(new StreamInfoNameSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(StreamNameUpdate currentEvent)
        {
            // The stream index is narrowed to ushort, so 65536 would arrive as 0; the entity id
            // and name pass through unchanged.
            OnEventReceived(new StreamNameReceivedEventArgs(currentEvent.EntityId, (ushort)currentEvent.StreamIndex, currentEvent.Name));
        }
    }
}
