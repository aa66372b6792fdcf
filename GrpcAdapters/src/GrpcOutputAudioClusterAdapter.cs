/*
 * Sets and observes audio output cluster names through the AudioClusters gRPC client.
 * SetAudioClusterName sends one request that names a cluster index on every entity in the list,
 * wrapped in SafeClientCall. The observe stream delivers AudioClusterNameUpdated messages, each
 * carrying one entity id, and HandleEvent forwards each as event args.
 */
using Communication.Interfaces.AudioCluster;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;
using AudioClusters = MilanController.GRPC.AudioClusters;

namespace GrpcAdapters
{
    public class GrpcOutputAudioClusterAdapter : GrpcBaseAdapter<AudioClusterNameUpdated, AudioClusterNameUpdatedReceivedEventArgs>, IOutputAudioClusterAdapter
    {
        private readonly AudioClusters.AudioClustersClient _client;
        public GrpcOutputAudioClusterAdapter(string addres)
            : this(GrpcChannel.ForAddress(addres)) { }

        public GrpcOutputAudioClusterAdapter(GrpcChannel channel)
        {
            _client = new AudioClusters.AudioClustersClient(channel);
        }
        public Task SetAudioClusterName(IEnumerable<ulong> entityIdList, ushort clusterIndex, string name) => SafeClientCall(async () =>
        {
            var request = new SetAudioClusterNameRequest
            {
                AudioClusterIndex = clusterIndex,
                Name = name
            };
            // The ids are copied into the repeated field before sending; an empty list still sends
            // the request, just with no ids.
            request.EntityIdList.AddRange(entityIdList);
            await _client.SetAudioOutputClusterNameAsync(request);
        });

        protected override AsyncServerStreamingCall<AudioClusterNameUpdated> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveAudioOutputClusterNames(new AudioClusterNameSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(AudioClusterNameUpdated currentEvent)
        {
            // AudioClusterIndex is narrowed to ushort, keeping only the low 16 bits; for example
            // 65537 arrives as 1.
            OnEventReceived(new AudioClusterNameUpdatedReceivedEventArgs(currentEvent.EntityId, (ushort)currentEvent.AudioClusterIndex, currentEvent.Name));
        }
    }
}
