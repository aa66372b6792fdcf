/*
 * Observes input stream format changes through the StreamsInfo gRPC client and raises one
 * StreamFormatUpdateReceivedEventArgs per StreamFormatUpdate. It uses the same message and args
 * types as the output-format adapter and differs only in calling ObserveInputStreamsFormat. It
 * offers no setter.
 */
using Communication.Interfaces.StreamFormat;
using Communication.Interfaces.StreamName;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;
using StreamsInfo = MilanController.GRPC.StreamsInfo;

namespace GrpcAdapters
{
    public class GrpcStreamInputFormatAdapter : GrpcBaseAdapter<StreamFormatUpdate, StreamFormatUpdateReceivedEventArgs>, IStreamInputFormatAdapter
    {
        private readonly StreamsInfo.StreamsInfoClient _client;
        public GrpcStreamInputFormatAdapter(string addres)
            : this(GrpcChannel.ForAddress(addres)) { }
        public GrpcStreamInputFormatAdapter(GrpcChannel channel)
        {
            _client = new StreamsInfo.StreamsInfoClient(channel);
        }

        protected override AsyncServerStreamingCall<StreamFormatUpdate> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveInputStreamsFormat(new StreamInfoFormatSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(StreamFormatUpdate currentEvent)
        {
            // Format is forwarded as received; only the stream index is narrowed to ushort,
            // keeping its low 16 bits.
            OnEventReceived(new StreamFormatUpdateReceivedEventArgs(currentEvent.EntityId, (ushort)currentEvent.StreamIndex, currentEvent.Format));
        }
    }
}
