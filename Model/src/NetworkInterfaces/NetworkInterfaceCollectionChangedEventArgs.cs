/*
 * Event data holding a snapshot of the interface collection after it changed, set once in the
 * constructor.
 */
namespace Model.NetworkInterfaces;

public class NetworkInterfaceCollectionChangedEventArgs : EventArgs
{
    public NetworkInterfaceCollectionChangedEventArgs(IReadOnlyCollection<INetworkInterface> updatedCollection)
    {
        UpdatedCollection = updatedCollection;
    }

    public IReadOnlyCollection<INetworkInterface> UpdatedCollection { get; }
}
