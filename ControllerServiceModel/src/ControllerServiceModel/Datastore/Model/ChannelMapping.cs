namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// A stream channel mapped to a cluster, with the cluster's descriptor index.
/// </summary>
public record ChannelMapping : RelativeChannelMapping
{
    /// <summary>Creates a mapping of a stream channel to the cluster with global index
    /// <paramref name="globalIndex"/> and descriptor index <paramref name="clusterIndex"/>.</summary>
    public ChannelMapping(ushort streamId, ushort streamChannel, ushort globalIndex, ushort clusterIndex)
        : base(streamId, streamChannel, globalIndex)
    {
        AvbClusterIndex = clusterIndex;
    }

    /// <summary>Adds the cluster descriptor index to a relative mapping.</summary>
    public ChannelMapping(RelativeChannelMapping relative, ushort avbClusterIndex) : base(relative)
    {
        AvbClusterIndex = avbClusterIndex;
    }

    /// <summary>Cluster descriptor index.</summary>
    public ushort AvbClusterIndex { get; init; }
}
