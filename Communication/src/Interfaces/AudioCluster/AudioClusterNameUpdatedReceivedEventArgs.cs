namespace Communication.Interfaces.AudioCluster;

/// <summary>
/// The name of one audio cluster.
/// </summary>
public class AudioClusterNameUpdatedReceivedEventArgs(ulong entityId, ushort audioClusterIndex, string name) : EventArgs
{
    /// <summary>The entity of the cluster.</summary>
    public ulong EntityId { get; } = entityId;

    /// <summary>Index of the cluster.</summary>
    public ushort AudioClusterIndex { get; } = audioClusterIndex;

    /// <summary>The cluster's name.</summary>
    public string Name { get; } = name;
}
