namespace ControllerServiceModel.MessageCenter;

/// <summary>
/// A notification carrying a text and, unless the id is 0, the entity it is about.
/// </summary>
public class MessageCenterLogWithEntityAndText(MessageCenterLogType type, MessageCenterLogLevel logLevel, ulong entityId, string text)
    : MessageCenterLog(type, logLevel)
{
    /// <summary>Entity id, 0 for none.</summary>
    public ulong EntityId { get; } = entityId;
    /// <summary>The text.</summary>
    public string Text { get; } = text;
}
