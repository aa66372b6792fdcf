using Communication.Interfaces;

namespace Communication.Interfaces.AudioCluster;

/// <summary>
/// Names of output audio clusters.
/// </summary>
public interface IOutputAudioClusterAdapter : IBaseAdapter<AudioClusterNameUpdatedReceivedEventArgs>
{
    /// <summary>Renames the cluster on every listed entity.</summary>
    Task SetAudioClusterName(IEnumerable<ulong> entityIdList, ushort clusterIndex, string name);
}
