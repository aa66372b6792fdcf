/*
 * Observes output stream dynamic info and sets stream presentation time through the StreamsInfo
 * gRPC client. Each StreamOutputDynamicInfoUpdate is forwarded with its entity id, narrowed stream
 * index and MSRP accumulated latency. SetPresentationTime sends one SetPresentationTimeRequest
 * inside SafeClientCall.
 */
using Communication.Interfaces.StreamDynamicInfo;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;
using StreamsInfo = MilanController.GRPC.StreamsInfo;

namespace GrpcAdapters
{
    public class GrpcStreamOutputDynamicInfoAdapter : GrpcBaseAdapter<StreamOutputDynamicInfoUpdate, OutputStreamDynamicInfoUpdateReceivedEventArgs>, IStreamOutputDynamicInfoAdapter
    {
        private readonly StreamsInfo.StreamsInfoClient _client;
        public GrpcStreamOutputDynamicInfoAdapter(string addres)
            : this(GrpcChannel.ForAddress(addres)) { }
        public GrpcStreamOutputDynamicInfoAdapter(GrpcChannel channel)
        {
            _client = new StreamsInfo.StreamsInfoClient(channel);
        }

        protected override AsyncServerStreamingCall<StreamOutputDynamicInfoUpdate> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveOutputStreamsDynamicInfo(new StreamOutputDynamicInfoSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(StreamOutputDynamicInfoUpdate currentEvent)
        {
            // Apart from the stream's identity, only MsrpAccumulatedLatency is carried over from
            // the update.
            OnEventReceived(new OutputStreamDynamicInfoUpdateReceivedEventArgs(currentEvent.EntityId, (ushort)currentEvent.StreamIndex, currentEvent.MsrpAccumulatedLatency));
        }

        /// <summary>
        /// index is already a ushort, so it widens into the request's StreamIndex without loss;
        /// presentationTime is sent as given, with no range check here.
        /// </summary>
        public Task SetPresentationTime(ulong entityId, ushort index, uint presentationTime)
        {
            return SafeClientCall(async () => await _client.SetStreamPresentationTimeAsync(new SetPresentationTimeRequest
            {
                EntityId = entityId,
                StreamIndex = index,
                PresentationTime = presentationTime
            }));
        }
    }
}
