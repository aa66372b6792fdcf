namespace ControllerServiceModel.Datastore;

/// <summary>
/// New name of a stream.
/// </summary>
public record StreamNameChangedEvent(ulong EntityId, ushort StreamIndex, string Name);
