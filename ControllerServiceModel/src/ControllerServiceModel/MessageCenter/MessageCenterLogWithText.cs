namespace ControllerServiceModel.MessageCenter;

/// <summary>
/// A notification carrying a text.
/// </summary>
public class MessageCenterLogWithText(MessageCenterLogType type, MessageCenterLogLevel logLevel, string text)
    : MessageCenterLog(type, logLevel)
{
    /// <summary>The text.</summary>
    public string Text { get; } = text;
}
