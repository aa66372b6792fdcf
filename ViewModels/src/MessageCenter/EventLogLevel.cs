namespace ViewModels.MessageCenter;

/// <summary>
/// Severity of an event-log entry; a lower value is more severe.
/// </summary>
public enum EventLogLevel
{
    Error,
    Warning,
    Info,
    Debug,
    Trace
}
