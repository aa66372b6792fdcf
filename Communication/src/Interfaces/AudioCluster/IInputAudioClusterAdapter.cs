using Communication.Interfaces;

namespace Communication.Interfaces.AudioCluster;

/// <summary>
/// Names of input audio clusters.
/// </summary>
public interface IInputAudioClusterAdapter : IBaseAdapter<AudioClusterNameUpdatedReceivedEventArgs>
{
    /// <summary>Renames the cluster on every listed entity.</summary>
    Task SetAudioClusterName(IEnumerable<ulong> entityIdList, ushort clusterIndex, string name);
}
