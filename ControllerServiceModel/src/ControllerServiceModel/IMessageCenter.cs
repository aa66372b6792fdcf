using ControllerServiceModel.MessageCenter;

namespace ControllerServiceModel;

/// <summary>
/// Feed of the notifications shown in the message center.
/// </summary>
public interface IMessageCenter
{
    /// <summary>Raised for each new notification.</summary>
    event EventHandler<MessageCenterLog>? MessageLogged;

    /// <summary>The latest notifications, oldest first.</summary>
    IReadOnlyList<MessageCenterLog> GetMessages();

    /// <summary>While true, debug log lines are published too.</summary>
    bool DebugLogsEnabled { get; set; }
}
