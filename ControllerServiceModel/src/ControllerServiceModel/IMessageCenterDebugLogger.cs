namespace ControllerServiceModel;

/// <summary>
/// Receives debug log lines for the message center.
/// </summary>
public interface IMessageCenterDebugLogger
{
    /// <summary>Logs a line not tied to an entity.</summary>
    void DebugLog(string message);

    /// <summary>Logs a line about an entity.</summary>
    void DebugLog(ulong entityId, string message);
}
