/*
 * Streams input-stream counter updates from the Counters gRPC service. Each
 * InputStreamCountersChangedEvent names an entity and a stream index. HandleEvent narrows the
 * index, and MapCounters translates the wire counter keys through MapType, dropping any it cannot
 * translate. The result is raised as InputStreamCountersReceivedEventArgs.
 */
using Communication.Dto.Counters;
using Communication.Interfaces.Counters;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;

namespace GrpcAdapters
{
    public class GrpcInputStreamCountersAdapter : GrpcBaseAdapter<InputStreamCountersChangedEvent, InputStreamCountersReceivedEventArgs>, IInputStreamCountersAdapter
    {
        private readonly Counters.CountersClient _client;

        public GrpcInputStreamCountersAdapter(string address) : this(GrpcChannel.ForAddress(address, CommonGrpcChannelOptions)) { }

        public GrpcInputStreamCountersAdapter(GrpcChannel channel)
        {
            _client = new Counters.CountersClient(channel);
        }

        protected override AsyncServerStreamingCall<InputStreamCountersChangedEvent> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveInputStreamCounters(new InputStreamCountersSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(InputStreamCountersChangedEvent currentEvent)
        {
            // StreamIndex is narrowed to ushort. In the default unchecked context values above
            // 65535 wrap, so 65537 becomes 1.
            OnEventReceived(new InputStreamCountersReceivedEventArgs(currentEvent.EntityId, (ushort)currentEvent.StreamIndex, MapCounters(currentEvent.CounterValues)));
        }

        /// <summary>
        /// Unlisted keys are skipped through the caught NotSupportedException, and a duplicate key
        /// keeps its last value. Example: [LateTimestamp=2, unlisted=9, LateTimestamp=7] gives
        /// {LateTimestamp:7}.
        /// </summary>
        private Dictionary<InputStreamCountersType, uint> MapCounters(Google.Protobuf.Collections.RepeatedField<InputStreamCounterValue> counters)
        {
            var counterValues = new Dictionary<InputStreamCountersType, uint>();

            foreach (var cv in counters)
            {
                try
                {
                    counterValues[MapType(cv.Key)] = cv.Value;
                }
                catch (NotSupportedException)
                {
                }
            }

            return counterValues;
        }

        /// <summary>
        /// Five keys map to the value of the same name. Any other key throws NotSupportedException,
        /// which MapCounters catches to skip that entry.
        /// </summary>
        private InputStreamCountersType MapType(InputStreamCounterKey key)
        {
            return key switch
            {
                InputStreamCounterKey.StreamInterrupted => InputStreamCountersType.StreamInterrupted,
                InputStreamCounterKey.SeqNumMismatch => InputStreamCountersType.SeqNumMismatch,
                InputStreamCounterKey.UnsupportedFormat => InputStreamCountersType.UnsupportedFormat,
                InputStreamCounterKey.LateTimestamp => InputStreamCountersType.LateTimestamp,
                InputStreamCounterKey.EarlyTimestamp => InputStreamCountersType.EarlyTimestamp,
                _ => throw new NotSupportedException($"Unknow type {key} to convert to {typeof(InputStreamCountersType)}")
            };
        }
    }
}
