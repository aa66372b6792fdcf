namespace ControllerServiceModel.MessageCenter;

/// <summary>
/// Severity of a notification, most severe first.
/// </summary>
public enum MessageCenterLogLevel
{
    /// <summary>Error.</summary>
    Error,
    /// <summary>Warning.</summary>
    Warning,
    /// <summary>Information.</summary>
    Info,
    /// <summary>Debug.</summary>
    Debug,
    /// <summary>Trace.</summary>
    Trace,
}
