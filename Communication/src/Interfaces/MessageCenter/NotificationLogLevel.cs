namespace Communication.Interfaces.MessageCenter;

/// <summary>
/// Severity of a notification, most severe first. The Animation levels mark local entries that the
/// message center animates.
/// </summary>
public enum NotificationLogLevel
{
    Error,
    Warning,
    Info,
    Debug,
    Trace,
    AnimationWarning,
    AnimationNormal
}
