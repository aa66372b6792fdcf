/*
 * Observes output stream format changes through the StreamsInfo gRPC client and raises one
 * StreamFormatUpdateReceivedEventArgs per StreamFormatUpdate. It uses the same message and args
 * types as the input-format adapter and differs only in calling ObserveOutputStreamsFormat. It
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
    public class GrpcStreamOutputFormatAdapter : GrpcBaseAdapter<StreamFormatUpdate, StreamFormatUpdateReceivedEventArgs>, IStreamOutputFormatAdapter
    {
        private readonly StreamsInfo.StreamsInfoClient _client;
        public GrpcStreamOutputFormatAdapter(string addres)
            : this(GrpcChannel.ForAddress(addres)) { }
        public GrpcStreamOutputFormatAdapter(GrpcChannel channel)
        {
            _client = new StreamsInfo.StreamsInfoClient(channel);
        }

        protected override AsyncServerStreamingCall<StreamFormatUpdate> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveOutputStreamsFormat(new StreamInfoFormatSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(StreamFormatUpdate currentEvent)
        {
            // Format is forwarded as received; only the stream index is narrowed to ushort,
            // keeping its low 16 bits.
            OnEventReceived(new StreamFormatUpdateReceivedEventArgs(currentEvent.EntityId, (ushort)currentEvent.StreamIndex, currentEvent.Format));
        }
    }
}
