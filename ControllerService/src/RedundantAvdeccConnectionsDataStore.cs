using System;
using System.Collections.Generic;
using System.Linq;
using ControllerService.Internal;
using ControllerService.Datastore;
using ControllerService.Datastore.Model;

namespace ControllerService;

public class RedundantAvdeccConnectionsDataStore : IInternalAvdeccConnectionsDataStore, IAvdeccConnectionsDataStore
{
    internal IInternalSingleAvdeccConnectionsDataStore PrimaryConnectionsDataStore { get; init; }
    internal IInternalSingleAvdeccConnectionsDataStore SecondaryConnectionsDataStore { get; init; }

    internal RedundantAvdeccConnectionsDataStore(IInternalSingleAvdeccConnectionsDataStore primary, IInternalSingleAvdeccConnectionsDataStore secondary)
    {
        PrimaryConnectionsDataStore = primary;
        SecondaryConnectionsDataStore = secondary;

        primary.AvdeccConnected += OnAvdeccConnected;
        primary.AvdeccConnectionUpdated += OnAvdeccConnectionUpdated;
        primary.AvdeccDisconnected += OnAvdeccDisconnected;

        secondary.AvdeccConnected += OnAvdeccConnected;
        secondary.AvdeccConnectionUpdated += OnAvdeccConnectionUpdated;
        secondary.AvdeccDisconnected += OnAvdeccDisconnected;
    }

    /// <summary>
    /// A new connection on one interface is passed on as Connected only when the other interface
    /// has nothing for the same listener stream. This way a stream present on both is announced
    /// once.
    /// </summary>
    private void OnAvdeccConnected(object? sender, IAvdeccConnection e)
    {
        var existingConnection = (PrimaryConnectionsDataStore == sender ? SecondaryConnectionsDataStore : PrimaryConnectionsDataStore).GetConnection(e.ListenerEntityId, e.ListenerStreamIndex);
        if (existingConnection != null)
        {
            // We are listening to a different stream on secondary
            if (!ReferenceEquals(existingConnection, e) && sender == PrimaryConnectionsDataStore)
            {
                AvdeccConnectionUpdated?.Invoke(this, e);
            }
            return;
        }
        AvdeccConnected?.Invoke(this, e);
    }

    private void OnAvdeccDisconnected(object? sender, IAvdeccConnection e)
    {
        // The merged lookup runs after one interface has dropped the connection. If the other
        // interface still holds the slot, consumers get an update to the remaining connection
        // instead of a disconnect.
        var existingConnection = GetConnection(e.ListenerEntityId, e.ListenerStreamIndex);
        if (existingConnection is null)
        {
            AvdeccDisconnected?.Invoke(this, e);
        }
        else if (!ReferenceEquals(existingConnection, e))
        {
            AvdeccConnectionUpdated?.Invoke(this, existingConnection);
        }
    }

    private void OnAvdeccConnectionUpdated(object? sender, IAvdeccConnection e)
    {
        // A secondary update is passed on only while the primary has no connection for that
        // listener stream, since the primary's data is what the merged view shows.
        if (sender == PrimaryConnectionsDataStore || PrimaryConnectionsDataStore.GetConnection(e.ListenerEntityId, e.ListenerStreamIndex) is null)
        {
            AvdeccConnectionUpdated?.Invoke(this, e);
        }
    }

    public event EventHandler<IAvdeccConnection>? AvdeccConnected;
    public event EventHandler<IAvdeccConnection>? AvdeccDisconnected;
    public event EventHandler<IAvdeccConnection>? AvdeccConnectionUpdated;

    private string KeyFromConnection(IAvdeccConnection c)
    {
        // Connections are identified by listener entity and stream index only, so at most one
        // connection per listener stream appears in the merged lists.
        return $"{c.ListenerEntityId} {c.ListenerStreamIndex}";
    }

    /// <summary>
    ///     Gets them from primary and adds all connections only in secondary to that list.
    /// </summary>
    /// <returns>All cached AVDECC connections.</returns>
    public ICollection<IAvdeccConnection> GetConnections()
    {
        // ToDictionary throws if the primary itself returns two connections with the same listener
        // key. TryAdd then keeps the primary entry and adds only slots that the secondary alone
        // holds.
        var avdeccConnections = PrimaryConnectionsDataStore.GetConnections().ToDictionary(KeyFromConnection);

        foreach (var connection in SecondaryConnectionsDataStore.GetConnections())
        {
            avdeccConnections.TryAdd(KeyFromConnection(connection), connection);
        }

        return avdeccConnections.Values;
    }

    /// <summary>
    ///     Gets them from primary and adds all connections only in secondary to that list.
    /// </summary>
    /// <param name="listenerEntityId">The entity ID to return all connections for.</param>
    /// <returns>All cached AVDECC connections terminating with a stream sink on the given entity.</returns>
    public ICollection<IAvdeccConnection> GetListenerConnections(ulong listenerEntityId)
    {
        // Same merge as GetConnections, limited to one listener entity: the primary wins each slot
        // and the secondary fills the gaps.
        var avdeccConnections = PrimaryConnectionsDataStore.GetListenerConnections(listenerEntityId).ToDictionary(KeyFromConnection);

        foreach (var connection in SecondaryConnectionsDataStore.GetListenerConnections(listenerEntityId))
        {
            avdeccConnections.TryAdd(KeyFromConnection(connection), connection);
        }

        return avdeccConnections.Values;
    }

    /// <summary>
    ///     Attempts to get the AVDECC connection given a listener entity ID and a listener stream index.
    /// </summary>
    /// <param name="listenerEntityId">The listener entity ID to search connections for.</param>
    /// <param name="listenerStreamIndex">The listener stream index of the connection descriptor to look for.</param>
    /// <returns>The connection affiliated or null.</returns>
    public IAvdeccConnection? GetConnection(UInt64 listenerEntityId, UInt32 listenerStreamIndex)
    {
        // The primary is consulted first; the secondary is used only when the primary has nothing.
        return PrimaryConnectionsDataStore.GetConnection(listenerEntityId, listenerStreamIndex) ?? SecondaryConnectionsDataStore.GetConnection(listenerEntityId, listenerStreamIndex);
    }

    /// <summary>
    /// Any index other than 0 goes to the secondary store.
    /// </summary>
    internal void SetConnectionsProvider(int index, ControllerServiceModel.Datastore.IAvdeccConnectionsProvider connectionsProvider)
    {
        (index == 0 ? PrimaryConnectionsDataStore : SecondaryConnectionsDataStore).SetConnectionsProvider(connectionsProvider);
    }

    /// <summary>
    /// e.Index picks the store whose interface changed state; any value other than 0 goes to the
    /// secondary.
    /// </summary>
    internal void OnOnlineStatusChanged(object? sender, ControllerOnlineStatusState e)
    {
        (e.Index == 0 ? PrimaryConnectionsDataStore : SecondaryConnectionsDataStore).OnOnlineStatusChanged(sender, e.IsOnline);
    }

    internal void SetStreamInfoDataStore(int index, ControllerServiceModel.Datastore.IAvdeccStreamInfoDataStore streamInfoDataStore)
    {
        (index == 0 ? PrimaryConnectionsDataStore : SecondaryConnectionsDataStore).SetStreamInfoDataStore(streamInfoDataStore);
    }

}
