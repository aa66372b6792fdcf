using Communication.Dto.Controller;
using Communication.Interfaces;

namespace Communication.Interfaces.Controller;

/// <summary>
/// A controller state event. <see cref="Type"/> tells which payload is set; <see cref="Unknown"/>
/// carries none.
/// </summary>
public class ControllerEventReceivedEventArgs : EventArgs
{
    /// <summary>An event of a kind this client does not handle.</summary>
    public static readonly ControllerEventReceivedEventArgs Unknown = new();

    private ControllerEventReceivedEventArgs()
    {
        Type = ControllerEventType.Unknown;
    }

    /// <summary>Creates an online status event.</summary>
    public ControllerEventReceivedEventArgs(OnlineStatusChangedEventDto statusChangedEvent)
    {
        Type = ControllerEventType.OnlineStatusChanged;
        StatusChangedEvent = statusChangedEvent;
    }

    /// <summary>Creates a selected interface event.</summary>
    public ControllerEventReceivedEventArgs(SelectedInterfaceChangedEventDto selectedInterfaceChangedEvent)
    {
        Type = ControllerEventType.SelectedInterfaceChanged;
        SelectedInterfaceChangedEvent = selectedInterfaceChangedEvent;
    }

    /// <summary>Kind of the event.</summary>
    public ControllerEventType Type { get; }

    /// <summary>Set for <see cref="ControllerEventType.SelectedInterfaceChanged"/>.</summary>
    public SelectedInterfaceChangedEventDto? SelectedInterfaceChangedEvent { get; }

    /// <summary>Set for <see cref="ControllerEventType.OnlineStatusChanged"/>.</summary>
    public OnlineStatusChangedEventDto? StatusChangedEvent { get; }
}
