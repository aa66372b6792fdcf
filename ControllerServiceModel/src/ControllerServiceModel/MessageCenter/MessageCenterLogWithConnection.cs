namespace ControllerServiceModel.MessageCenter;

/// <summary>
/// A notification about a listener connection.
/// </summary>
public class MessageCenterLogWithConnection(MessageCenterLogType type, MessageCenterLogLevel logLevel, ulong listenerEntityId,
    ushort listenerStreamIndex, ulong talkerEntityId, ushort talkerStreamIndex, ushort listenerAvbIndex) : MessageCenterLog(type, logLevel)
{
    /// <summary>Listener entity id.</summary>
    public ulong ListenerEntityId { get; } = listenerEntityId;
    /// <summary>Listener stream index.</summary>
    public ushort ListenerStreamIndex { get; } = listenerStreamIndex;
    /// <summary>Talker entity id (0 when not connected).</summary>
    public ulong TalkerEntityId { get; } = talkerEntityId;
    /// <summary>Talker stream index.</summary>
    public ushort TalkerStreamIndex { get; } = talkerStreamIndex;
    /// <summary>AVB interface of the listener stream.</summary>
    public ushort ListenerAvbIndex { get; } = listenerAvbIndex;
}
