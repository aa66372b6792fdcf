namespace ControllerServiceModel.Datastore;

/// <summary>
/// A listener stream that lost its connection.
/// </summary>
public record DisconnectedEvent(ulong ListenerEntityId, ushort ListenerStreamIndex);
