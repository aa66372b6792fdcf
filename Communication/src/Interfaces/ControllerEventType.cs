namespace Communication.Interfaces;

/// <summary>
/// Kind of a controller state event. Unknown marks events this client does not handle.
/// </summary>
public enum ControllerEventType
{
    Unknown,
    SelectionStateChanged,
    SelectedInterfaceChanged,
    OnlineStatusChanged
}
