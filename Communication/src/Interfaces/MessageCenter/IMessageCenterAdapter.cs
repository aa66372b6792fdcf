using Communication.Interfaces;

namespace Communication.Interfaces.MessageCenter;

/// <summary>
/// Notifications of the controller service and the switch for its debug logs.
/// </summary>
public interface IMessageCenterAdapter : IBaseAdapter<NotificationReceivedEventArgs>
{
    /// <summary>Turns the service's debug log notifications on or off.</summary>
    Task SetupDebugLogs(bool enabled);
}
