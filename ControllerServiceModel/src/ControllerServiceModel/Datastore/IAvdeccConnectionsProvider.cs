namespace ControllerServiceModel.Datastore;

/// <summary>
/// Source of listener stream connect and disconnect notifications.
/// </summary>
public interface IAvdeccConnectionsProvider
{
    /// <summary>Raised when a listener stream gets connected.</summary>
    event EventHandler<ConnectedEvent>? InputStreamConnected;

    /// <summary>Raised when a listener stream gets disconnected.</summary>
    event EventHandler<DisconnectedEvent>? InputStreamDisconnected;
}
