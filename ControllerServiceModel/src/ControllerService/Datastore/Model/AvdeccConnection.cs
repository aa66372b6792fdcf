using ControllerServiceModel.Datastore;

namespace ControllerService.Datastore.Model;

/// <summary>
/// A listener stream bound to a talker stream; the status starts as Connected.
/// </summary>
public class AvdeccConnection : IAvdeccConnection
{
    /// <summary>Creates a connection of the given kind.</summary>
    public AvdeccConnection(ulong listenerEntityId, ushort listenerStreamIndex, ulong talkerEntityId, ushort talkerStreamIndex,
        AvdeccConnectionType type = AvdeccConnectionType.Unknown)
    {
        ListenerEntityId = listenerEntityId;
        ListenerStreamIndex = listenerStreamIndex;
        TalkerEntityId = talkerEntityId;
        TalkerStreamIndex = talkerStreamIndex;
        ConnectionType = type;
    }

    /// <summary>Creates the connection a connected event reports.</summary>
    public AvdeccConnection(ConnectedEvent e)
        : this(e.ListenerEntityId, e.ListenerStreamIndex, e.TalkerEntityId, e.TalkerStreamIndex, e.ConnectionType)
    {
    }

    /// <inheritdoc/>
    public ulong ListenerEntityId { get; }

    /// <inheritdoc/>
    public ushort ListenerStreamIndex { get; }

    /// <inheritdoc/>
    public ulong TalkerEntityId { get; }

    /// <inheritdoc/>
    public ushort TalkerStreamIndex { get; }

    /// <inheritdoc/>
    public AvdeccConnectionType ConnectionType { get; }

    /// <inheritdoc/>
    public IAvdeccConnection.AvdeccConnectionStatus Status { get; set; } = IAvdeccConnection.AvdeccConnectionStatus.Connected;
}
