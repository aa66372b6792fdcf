/*
 * Extends the public connections store with an internal lookup of one listener's connections.
 */
using ControllerService.Datastore;
using ControllerService.Datastore.Model;

namespace ControllerService.Internal
{
    internal interface IInternalAvdeccConnectionsDataStore : IAvdeccConnectionsDataStore
    {
        ICollection<IAvdeccConnection> GetListenerConnections(UInt64 listenerEntityId);
    }
}
