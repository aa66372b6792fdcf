/*
 * Streams per-entity counter updates from the Counters gRPC service and turns each
 * EntityCountersChangedEvent into EntityCountersReceivedEventArgs. MapCounters and MapType
 * translate the wire counter keys into EntityCountersType values along the way.
 */
using Communication.Dto.Counters;
using Communication.Interfaces.Counters;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;

namespace GrpcAdapters
{
    public class GrpcEntityCountersAdapter : GrpcBaseAdapter<EntityCountersChangedEvent, EntityCountersReceivedEventArgs>, IEntityCountersAdapter
    {
        private readonly Counters.CountersClient _client;

        public GrpcEntityCountersAdapter(GrpcChannel channel)
        {
            _client = new Counters.CountersClient(channel);
        }

        protected override AsyncServerStreamingCall<EntityCountersChangedEvent> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveEntityCounters(new EntityCountersSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(EntityCountersChangedEvent currentEvent)
        {
            OnEventReceived(new EntityCountersReceivedEventArgs(currentEvent.EntityId, MapCounters(currentEvent.CounterValues)));
        }

        /// <summary>
        /// Keys that MapType cannot translate are dropped through the caught NotSupportedException,
        /// and a repeated key keeps its last value. Example: [AecpTimeout=3, unlisted=5,
        /// AecpRetry=1] gives {AecpTimeout:3, AecpRetry:1}.
        /// </summary>
        private Dictionary<EntityCountersType, ulong> MapCounters(Google.Protobuf.Collections.RepeatedField<EntityCounterValue> counterValues)
        {
            var counters = new Dictionary<EntityCountersType, ulong>();

            foreach (var cv in counterValues)
            {
                try
                {
                    counters[MapType(cv.Key)] = cv.Value;
                }
                catch (NotSupportedException)
                {
                }
            }

            return counters;
        }

        /// <summary>
        /// Only AecpTimeout and AecpRetry map. Any other key throws NotSupportedException, which
        /// MapCounters relies on to skip that entry.
        /// </summary>
        private EntityCountersType MapType(EntityCounterKey key)
        {
            return key switch
            {
                EntityCounterKey.AecpTimeout => EntityCountersType.AecpTimeout,
                EntityCounterKey.AecpRetry => EntityCountersType.AecpRetry,
                _ => throw new NotSupportedException($"Unknow type {key} to convert to {typeof(EntityCountersType)}")
            };
        }
    }
}
