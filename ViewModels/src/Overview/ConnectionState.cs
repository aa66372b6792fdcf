namespace ViewModels.Overview;

/// <summary>
/// State of a stream connection on one interface, in rising priority.
/// </summary>
public enum ConnectionState
{
    Disconnected,
    Unavailable,
    Connected,
    Error
}
