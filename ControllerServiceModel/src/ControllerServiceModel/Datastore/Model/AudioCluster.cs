namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// An audio cluster with its global index, descriptor index and name.
/// </summary>
public record AudioCluster(ushort GlobalIndex, ushort AvbIndex, string Name);
