namespace ControllerServiceModel.MessageCenter;

/// <summary>
/// A notification about an entity.
/// </summary>
public class MessageCenterLogWithEntity(MessageCenterLogType type, MessageCenterLogLevel logLevel, ulong entityId)
    : MessageCenterLog(type, logLevel)
{
    /// <summary>Entity id.</summary>
    public ulong EntityId { get; } = entityId;
}
