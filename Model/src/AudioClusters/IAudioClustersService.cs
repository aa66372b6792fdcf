/*
 * Reads and renames input and output audio clusters, addressed by entity id and cluster index.
 * Each setter applies one name at one cluster index across several entities, and each direction
 * has its own name-updated event.
 */
using System.Collections.Immutable;


namespace Model.AudioClusters;

public interface IAudioClustersService
{
	event EventHandler<AudioClusterNameUpdatedEventArgs>? InputAudioClusterNameUpdated;
	event EventHandler<AudioClusterNameUpdatedEventArgs>? OutputAudioClusterNameUpdated;

	string GetInputAudioClusterName(ulong entityId, ushort audioClusterIndex);
	string GetOutputAudioClusterName(ulong entityId, ushort audioClusterIndex);
	Task SetInputAudioClusterName(IEnumerable<ulong> entityIdList, ushort audioClusterIndex, string name);
	Task SetOutputAudioClusterName(IEnumerable<ulong> entityIdList, ushort audioClusterIndex, string name);

	void StartListening();
	void StopListening();
}
