/*
 * Reads and renames output streams through the StreamsInfo gRPC client. Name changes arrive on the
 * ObserveOutputStreamsName stream and are forwarded one at a time as StreamNameReceivedEventArgs.
 * SetStreamName sends a SetOutputStreamName request inside SafeClientCall, using the same request
 * type as the input-name adapter.
 */
using Communication.Interfaces.StreamName;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;
using StreamsInfo = MilanController.GRPC.StreamsInfo;

namespace GrpcAdapters
{
    public class GrpcStreamOutputNameAdapter : GrpcBaseAdapter<StreamNameUpdate, StreamNameReceivedEventArgs>, IStreamOutputNameAdapter
    {
        private readonly StreamsInfo.StreamsInfoClient _client;
        public GrpcStreamOutputNameAdapter(string addres)
            : this(GrpcChannel.ForAddress(addres)) { }
        public GrpcStreamOutputNameAdapter(GrpcChannel channel)
        {
            _client = new StreamsInfo.StreamsInfoClient(channel);
        }

        protected override AsyncServerStreamingCall<StreamNameUpdate> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveOutputStreamsName(new StreamInfoNameSubscription(), cancellationToken: token);
        }

        /// <summary>
        /// streamIndex goes into the request as a full uint, while incoming events report the index
        /// narrowed to ushort. updateRedundant defaults to false and maps straight to the request
        /// flag.
        /// </summary>
        public Task SetStreamName(ulong entityId, uint streamIndex, string name, bool updateRedundant = false) => SafeClientCall(async () =>
        {
            await _client.SetOutputStreamNameAsync(new SetStreamNameRequest
            {
                EntityId = entityId,
                StreamIndex = streamIndex,
                Name = name,
                UpdateRedundant = updateRedundant,
            });
        });

        protected override void HandleEvent(StreamNameUpdate currentEvent)
        {
            // The stream index is narrowed to ushort, so 65536 would arrive as 0; the entity id
            // and name pass through unchanged.
            OnEventReceived(new StreamNameReceivedEventArgs(currentEvent.EntityId, (ushort)currentEvent.StreamIndex, currentEvent.Name));
        }
    }
}
