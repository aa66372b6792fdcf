/*
 * Sets and watches the names of audio input clusters over the AudioClusters gRPC service.
 * SetAudioClusterName sends one request that names a cluster index on a list of entities. The
 * observation stream reports each name change as AudioClusterNameUpdatedReceivedEventArgs.
 */
using Communication.Interfaces.AudioCluster;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;

namespace GrpcAdapters
{
    public class GrpcInputAudioClusterAdapter : GrpcBaseAdapter<AudioClusterNameUpdated, AudioClusterNameUpdatedReceivedEventArgs>, IInputAudioClusterAdapter
    {
        private readonly AudioClusters.AudioClustersClient _client;

        public GrpcInputAudioClusterAdapter(string addres) : this(GrpcChannel.ForAddress(addres)) { }

        public GrpcInputAudioClusterAdapter(GrpcChannel channel)
        {
            _client = new AudioClusters.AudioClustersClient(channel);
        }

        public Task SetAudioClusterName(IEnumerable<ulong> entityIdList, ushort clusterIndex, string name)
        {
            // All entity IDs go into a single request, so one call names the same cluster index on
            // every listed entity; the work runs inside the base class's SafeClientCall.
            return SafeClientCall(async () =>
            {
                var req = new SetAudioClusterNameRequest { AudioClusterIndex = clusterIndex, Name = name };
                req.EntityIdList.AddRange(entityIdList);
                await _client.SetAudioInputClusterNameAsync(req);
            });
        }

        protected override AsyncServerStreamingCall<AudioClusterNameUpdated> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveAudioInputClusterNames(new AudioClusterNameSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(AudioClusterNameUpdated currentEvent)
        {
            // The wire cluster index is narrowed to ushort. In the default unchecked context a
            // value above 65535 wraps, so 70000 becomes 4464.
            OnEventReceived(new AudioClusterNameUpdatedReceivedEventArgs(currentEvent.EntityId, (ushort)currentEvent.AudioClusterIndex, currentEvent.Name));
        }
    }
}
