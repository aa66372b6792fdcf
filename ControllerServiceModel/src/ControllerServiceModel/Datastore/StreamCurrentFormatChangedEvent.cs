namespace ControllerServiceModel.Datastore;

/// <summary>
/// New current format of a stream.
/// </summary>
public record StreamCurrentFormatChangedEvent(ulong EntityId, ushort StreamIndex, ulong CurrentFormat);
