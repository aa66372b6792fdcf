namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// A stream channel mapped to a cluster given by its global index.
/// </summary>
public record RelativeChannelMapping(ushort StreamIndex, ushort StreamChannel, ushort ClusterIndex);
