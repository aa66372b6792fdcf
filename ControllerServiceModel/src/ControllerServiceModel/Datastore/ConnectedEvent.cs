using ControllerService.Datastore.Model;

namespace ControllerServiceModel.Datastore;

/// <summary>
/// A listener stream connected to a talker stream.
/// </summary>
public record ConnectedEvent(ulong ListenerEntityId, ushort ListenerStreamIndex, ulong TalkerEntityId, ushort TalkerStreamIndex,
    AvdeccConnectionType ConnectionType);
