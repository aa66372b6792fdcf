namespace Model.AudioClusters;

/// <summary>
/// The name of an audio cluster changed.
/// </summary>
public class AudioClusterNameUpdatedEventArgs(ulong entityId, ushort audioClusterIndex, string name) : EventArgs
{
    /// <summary>The entity of the cluster.</summary>
    public ulong EntityId { get; } = entityId;

    /// <summary>Index of the cluster.</summary>
    public ushort AudioClusterIndex { get; } = audioClusterIndex;

    /// <summary>The new name.</summary>
    public string Name { get; } = name;
}
