namespace Communication.Interfaces;

/// <summary>
/// A source of events pushed by the service. Callers subscribe to <see cref="EventReceived"/>, then
/// start listening.
/// </summary>
public interface IBaseAdapter<TEventArgs> where TEventArgs : EventArgs
{
    /// <summary>
    /// Raised once for each event received from the service.
    /// </summary>
    event EventHandler<TEventArgs>? EventReceived;

    /// <summary>
    /// Starts receiving events from the service.
    /// </summary>
    void StartListening();

    /// <summary>
    /// Stops receiving events from the service.
    /// </summary>
    void StopListening();
}
