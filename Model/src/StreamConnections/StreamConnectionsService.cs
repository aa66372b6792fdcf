/*
 * Tracks current stream connections between listener and talker stream endpoints in a concurrent
 * dictionary, fed by events from the connections adapter. Each entry is keyed by a string built
 * from both endpoints. A disconnect removes a connection; any other event adds or refreshes one
 * with an error flag and text derived from the event type. Each change raises
 * StreamConnectionUpdated for that connection and StreamConnectionsChanged with a snapshot of all.
 * The listener and talker lookups parse the key, so they depend on its exact format.
 * StartListening subscribes before starting the adapter, and StopListening stops it before
 * unsubscribing.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using Communication.Dto.StreamConnection;
using Communication.Interfaces.StreamConnections;

namespace Model.StreamConnections;

public class StreamConnectionsService : IStreamConnectionsService
{
    private readonly Communication.Interfaces.StreamConnections.IStreamConnectionsAdapter _streamConnectionsAdapter;

    private readonly ConcurrentDictionary<string, StreamConnection> _streamConnections =
        [];

    /// <summary>
    /// Shared text returned for most MSRP failure types so they display alike.
    /// </summary>
    private readonly string _default_msrp_error = "Msrp error";

    public StreamConnectionsService(IStreamConnectionsAdapter streamConnectionsAdapter)
    {
        _streamConnectionsAdapter = streamConnectionsAdapter;
    }

    /// <summary>
    /// Copies the values into a new list on each read, so later additions and removals do not
    /// change a snapshot already handed out; the connection objects themselves are shared.
    /// </summary>
    public IReadOnlyCollection<StreamConnection> AvailableConnections => _streamConnections.Values.ToList();
    public event EventHandler<StreamConnectionsCollectionChangedEventArgs>? StreamConnectionsChanged;
    public event EventHandler<StreamConnectionUpdatedEventArgs>? StreamConnectionUpdated;

    public void StartListening()
    {
        _streamConnectionsAdapter.EventReceived += StreamConnectionEventReceived;
        _streamConnectionsAdapter.StartListening();
    }

    public void StopListening()
    {
        _streamConnectionsAdapter.StopListening();
        _streamConnectionsAdapter.EventReceived -= StreamConnectionEventReceived;
    }

    /// <summary>
    /// Listener part, a space, then talker part, each as entityId_streamIndex; e.g. listener 5
    /// stream 0 with talker 7 stream 2 gives "5_0 7_2", and the lookups below split on that space
    /// and underscore.
    /// </summary>
    private string ResolveStreamConnectionkey(StreamConnectionDto c) =>
        $"{c.listenerEntityId}_{c.listenerStreamIndex} {c.talkerEntityId}_{c.talkerStreamIndex}";

    public IReadOnlyCollection<StreamConnection> GetAvailableConnectionsForListener(ulong listenerEntityId)
    {
        List<StreamConnection> connections = [];
        // The trailing underscore in the prefix stops listener id 1 from also matching keys for id
        // 12.
        foreach (var (key, connection) in _streamConnections.Where(kvp =>
                     kvp.Key.StartsWith($"{listenerEntityId}_")))
        {
            connections.Add(connection);
        }

        return connections;
    }

    public IReadOnlyCollection<StreamConnection> GetAvailableConnectionsForTalker(ulong talkerEntityId)
    {
        List<StreamConnection> connections = [];
        foreach (var (key, connection) in _streamConnections)
        {
            // Takes the text after the space, which is the talker part, and applies the same
            // prefix test; e.g. key "5_0 7_2" matches talker 7.
            if (key.Split(' ')[1].StartsWith($"{talkerEntityId}_"))
            {
                connections.Add(connection);
            }
        }

        return connections;
    }

    private void StreamConnectionEventReceived(object? sender, StreamConnectionReceivedEventArgs e)
    {
        var key = ResolveStreamConnectionkey(e.Connection);
        Trace.TraceInformation($"{e.Connection} {e.Type}");

        if (e.Type == StreamConnectionEventType.Disconnected)
        {
            // A disconnect for a key not in the map changes nothing and raises no event.
            if (_streamConnections.TryGetValue(key, out var connToRemove))
            {
                // Removing before raising the events means handlers that read AvailableConnections
                // no longer see this connection.
                _streamConnections.Remove(key, out _);
                StreamConnectionUpdated?.Invoke(this, new StreamConnectionUpdatedEventArgs(connToRemove,
                    StreamConnectionUpdatedType.Removed));
                StreamConnectionsChanged?.Invoke(this,
                    new StreamConnectionsCollectionChangedEventArgs(AvailableConnections));
                return;
            }
        }
        else
        {
            // Every type other than Connected and Disconnected is treated as an error state, so
            // the connection is kept or created with error details rather than removed.
            var hasError = e.Type != StreamConnectionEventType.Connected;
            var errorDetails = hasError ? ResolveErrorDetails(e.Type) : null;

            // An existing connection is changed in place, so anyone holding that instance sees the
            // new flag and details.
            if (_streamConnections.TryGetValue(key, out var connection))
            {
                connection.HasConnectionError = hasError;
                connection.ErrorDetails = errorDetails;
                StreamConnectionUpdated?.Invoke(this, new StreamConnectionUpdatedEventArgs(connection,
                    StreamConnectionUpdatedType.StateUpdated));
            }
            else
            {
                connection = new StreamConnection(e.Connection.listenerEntityId,
                    e.Connection.listenerStreamIndex,
                    e.Connection.talkerEntityId,
                    e.Connection.talkerStreamIndex,
                    hasError)
                {
                    ErrorDetails = errorDetails
                };
                // Indexer assignment adds the entry, or overwrites it if the key is already
                // present.
                _streamConnections[key] = connection;
                StreamConnectionUpdated?.Invoke(this, new StreamConnectionUpdatedEventArgs(connection,
                    StreamConnectionUpdatedType.Added));
            }

            // Raised after both the refresh and the add paths, so collection listeners also hear
            // of state-only changes.
            StreamConnectionsChanged?.Invoke(this,
                new StreamConnectionsCollectionChangedEventArgs(AvailableConnections));
        }
    }

    /// <summary>
    /// Turns an error event type into display text; most MSRP failures share the generic message,
    /// and any value not listed falls back to "Unknown Error".
    /// </summary>
    internal string ResolveErrorDetails(StreamConnectionEventType type)
    {
        return type switch
        {
            StreamConnectionEventType.TalkerOffline => "Talker is offline",
            StreamConnectionEventType.DifferentStreamFormats => "Different stream formats",
            StreamConnectionEventType.InsufficientBandwidth => "Insufficient bandwidth",
            StreamConnectionEventType.AvbInterfaceDown => "AvbInterface is down",
            StreamConnectionEventType.DifferentAvbInterfaces => "Streams has different AvbInterfaces",
            StreamConnectionEventType.DifferentGrandmasters => "Different Grandmasters",
            StreamConnectionEventType.AcmpError => "Acmp error",
            StreamConnectionEventType.MsrpFailedListenerUnknownId => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedInsufficientBandwidth => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedStreamIdInUse => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedStreamDestAddressAlreadyInUse => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedStreamPreemptedByHigherRank => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedReportedFailure => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedTalkerVlanMismatch => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedUnknown => "Egress port not AVB capable",
            StreamConnectionEventType.MsrpFailedStreamDestroyed => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedMaxLatencyExceeded => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedEarlyArrival => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedOutOfOrderDelivery => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedEgressPortIsNotAvbCapable => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedUseDifferentDestinationAddress => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedOutOfMsrpResources => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedOutOfMmrpResources => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedCannotStoreDestinationAddress => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedRequestedPriorityIsNotSupported => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedMaxFanInPortsLimitReached => _default_msrp_error,
            StreamConnectionEventType.MsrpFailedTooManyChildrenOrLeafBranches => _default_msrp_error,
            _ => "Unknown Error"
        };
    }
}
