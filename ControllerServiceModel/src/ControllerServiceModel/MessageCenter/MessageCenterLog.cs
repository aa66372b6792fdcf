namespace ControllerServiceModel.MessageCenter;

/// <summary>
/// A message center notification; the subclass tells which parameters it carries.
/// </summary>
public abstract class MessageCenterLog(MessageCenterLogType type, MessageCenterLogLevel logLevel)
{
    /// <summary>Kind of notification.</summary>
    public MessageCenterLogType Type { get; } = type;
    /// <summary>Severity.</summary>
    public MessageCenterLogLevel LogLevel { get; } = logLevel;
    /// <summary>When it was raised.</summary>
    public DateTimeOffset Timestamp { get; } = DateTimeOffset.UtcNow;
}
