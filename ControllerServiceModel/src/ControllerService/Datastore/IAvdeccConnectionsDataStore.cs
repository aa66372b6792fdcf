using ControllerService.Datastore.Model;

namespace ControllerService.Datastore;

/// <summary>
/// Stream connections known to the controllers, one per listener stream.
/// </summary>
public interface IAvdeccConnectionsDataStore
{
    /// <summary>Raised when a listener stream gets a connection.</summary>
    event EventHandler<IAvdeccConnection>? AvdeccConnected;

    /// <summary>Raised when a listener stream loses its connection.</summary>
    event EventHandler<IAvdeccConnection>? AvdeccDisconnected;

    /// <summary>Raised when a connection changes, e.g. its status.</summary>
    event EventHandler<IAvdeccConnection>? AvdeccConnectionUpdated;

    /// <summary>All known connections.</summary>
    ICollection<IAvdeccConnection> GetConnections();

    /// <summary>The connection of one listener stream, or null.</summary>
    IAvdeccConnection? GetConnection(ulong listenerEntityId, uint listenerStreamIndex);
}
