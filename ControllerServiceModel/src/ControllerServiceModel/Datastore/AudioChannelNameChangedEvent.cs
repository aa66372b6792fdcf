namespace ControllerServiceModel.Datastore;

/// <summary>
/// New name of the cluster with global index <paramref name="Index"/> of an entity.
/// </summary>
public record AudioChannelNameChangedEvent(ulong EntityId, uint Index, string Name);
