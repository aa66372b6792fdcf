/*
 * Serves the StreamConnections gRPC service, streaming changes to AVDECC connections of the
 * streaming type to every subscribed client. The constructor subscribes to the data store's
 * connect, update and disconnect events. Each handler converts the connection to the wire
 * Connection message and fans it out through one shared Publisher. Stop cancels all observer loops
 * and detaches those handlers. A new subscriber first receives the current streaming connections
 * as a snapshot sent only to it, then live changes until its call ends.
 */
using System;
using System.Threading.Tasks;
using ControllerService.Datastore;
using ControllerService.Datastore.Model;
using Grpc.Core;
using IAvdeccConnection = ControllerService.Datastore.Model.IAvdeccConnection;

namespace ControllerGrpc.grpc;

using MilanController.GRPC;

internal class StreamConnectionsService : StreamConnections.StreamConnectionsBase, IGrpcService
{
    private readonly IAvdeccConnectionsDataStore _dataStore;
    /// <summary>
    /// One publisher is shared by all subscribers, and its observer count backs HasAnyObserver.
    /// </summary>
    private readonly Publisher<Connection> _publisher;

    public ServerServiceDefinition ServerServiceDefinition => StreamConnections.BindService(this);

    public StreamConnectionsService(IAvdeccConnectionsDataStore dataStore)
    {
        _publisher = new Publisher<Connection>("StreamConnections");

        _dataStore = dataStore;
        _dataStore.AvdeccConnected += OnConnected;
        _dataStore.AvdeccConnectionUpdated += OnUpdated;
        _dataStore.AvdeccDisconnected += OnDisconnected;
    }

    /// <summary>
    /// Stopping the publisher first ends every ObserveAudioStreamConnections call whose await is
    /// pending. The handlers are then detached, so later data-store events no longer reach this
    /// service.
    /// </summary>
    public void Stop()
    {
        _publisher.Stop();
        _dataStore.AvdeccConnected -= OnConnected;
        _dataStore.AvdeccConnectionUpdated -= OnUpdated;
        _dataStore.AvdeccDisconnected -= OnDisconnected;
    }

    /// <summary>
    /// Registering before sending the snapshot means that a change raised while the snapshot is
    /// being read still reaches this client, possibly next to the snapshot entry for the same
    /// connection. Awaiting the loop task keeps the RPC open, so the call completes only when the
    /// client cancels or Stop runs.
    /// </summary>
    public override async Task ObserveAudioStreamConnections(StreamConnectionsSubscription request, IServerStreamWriter<Connection> responseStream, ServerCallContext context)
    {
        var observer = new ObserverContext<Connection>(responseStream, context);

        var task = _publisher.AddObserver(observer);

        PostInitialObserveStateEvents(observer);

        await task;
    }

    /// <summary>
    /// Uses Publish with this observer alone rather than NotifyObservers, so existing subscribers
    /// do not receive the snapshot again. Non-streaming connections are skipped, matching the live
    /// handlers.
    /// </summary>
    private void PostInitialObserveStateEvents(ObserverContext<Connection> observer)
    {
        var connections = _dataStore.GetConnections();

        foreach (var connection in connections)
        {
            if (connection.ConnectionType == AvdeccConnectionType.Streaming)
            {
                _publisher.Publish(new PublishEvent<Connection>(observer, CreateGRPCConnection(connection)));
            }
        }
    }

    /// <summary>
    /// The disconnect message carries the talker and listener ids and stream indices but fixes
    /// Status to Disconnected instead of mapping the data store's own status.
    /// </summary>
    private void OnDisconnected(object? sender, IAvdeccConnection e)
    {
        if (e.ConnectionType == AvdeccConnectionType.Streaming)
        {
            _publisher.NotifyObservers(new Connection
            {
                ListenerEntityId = e.ListenerEntityId,
                ListenerStreamIndex = e.ListenerStreamIndex,
                TalkerEntityId = e.TalkerEntityId,
                TalkerStreamIndex = e.TalkerStreamIndex,
                Status = MilanController.GRPC.ConnectionStatus.Disconnected
            });
        }
    }

    /// <summary>
    /// Updates and new connections map to the same message shape, so the wire carries no separate
    /// update marker.
    /// </summary>
    private void OnUpdated(object? sender, IAvdeccConnection e)
    {
        if (e.ConnectionType == AvdeccConnectionType.Streaming)
        {
            _publisher.NotifyObservers(CreateGRPCConnection(e));
        }
    }

    private void OnConnected(object? sender, IAvdeccConnection e)
    {
        if (e.ConnectionType == AvdeccConnectionType.Streaming)
        {
            _publisher.NotifyObservers(CreateGRPCConnection(e));
        }
    }

    /// <summary>
    /// Copies the talker and listener entity ids and stream indices unchanged; only the status goes
    /// through ConnectionStatus, which can throw.
    /// </summary>
    private Connection CreateGRPCConnection(IAvdeccConnection e)
    {
        return new Connection
        {
            ListenerEntityId = e.ListenerEntityId,
            ListenerStreamIndex = e.ListenerStreamIndex,
            TalkerEntityId = e.TalkerEntityId,
            TalkerStreamIndex = e.TalkerStreamIndex,
            Status = ConnectionStatus(e.Status)
        };
    }

    /// <summary>
    /// Translates each data-store status to its wire enum; Other and Connecting become UnknownError.
    /// </summary>
    private MilanController.GRPC.ConnectionStatus ConnectionStatus(IAvdeccConnection.AvdeccConnectionStatus status)
    {
        // A value that matches none of the arms reaches the discard and throws ArgumentException.
        // That exception surfaces from the data-store event handler or the snapshot loop that
        // asked for the conversion.
        return status switch
        {
            IAvdeccConnection.AvdeccConnectionStatus.Connected => MilanController.GRPC.ConnectionStatus.Connected,
            IAvdeccConnection.AvdeccConnectionStatus.TalkerOffline => MilanController.GRPC.ConnectionStatus.TalkerOffline,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorUnknown => MilanController.GRPC.ConnectionStatus.MsrpErrorUnknown,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorInsufficientBandwidth => MilanController.GRPC.ConnectionStatus.MsrpErrorInsufficientBandwidth,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorInsufficientResources => MilanController.GRPC.ConnectionStatus.MsrpErrorInsufficientResources,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorInsufficientTrafficClassBandwidth => MilanController.GRPC.ConnectionStatus
                .MsrpErrorInsufficientTrafficClassBandwidth,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorStreamIdInUse => MilanController.GRPC.ConnectionStatus.MsrpErrorStreamIdInUse,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorStreamDestinationAddressInUse => MilanController.GRPC.ConnectionStatus
                .MsrpErrorStreamDestinationAddressInUse,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorStreamPreemptedByHigherRank => MilanController.GRPC.ConnectionStatus
                .MsrpErrorStreamPreemptedByHigherRank,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorLatencyHasChanged => MilanController.GRPC.ConnectionStatus.MsrpErrorLatencyHasChanged,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorEgressPortNotAvbCapable => MilanController.GRPC.ConnectionStatus.MsrpErrorEgressPortNotAvbCapable,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorUseDifferentDestinationAddress => MilanController.GRPC.ConnectionStatus
                .MsrpErrorUseDifferentDestinationAddress,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorOutOfMsrpResources => MilanController.GRPC.ConnectionStatus.MsrpErrorOutOfMsrpResources,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorOutOfMmrpResources => MilanController.GRPC.ConnectionStatus.MsrpErrorOutOfMmrpResources,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorCannotStoreDestinationAddress => MilanController.GRPC.ConnectionStatus
                .MsrpErrorCannotStoreDestinationAddress,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorPriorityIsNotAnSrClass => MilanController.GRPC.ConnectionStatus.MsrpErrorPriorityIsNotAnSrClass,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorMaxFrameSizeTooLarge => MilanController.GRPC.ConnectionStatus
                .MsrpErrorMaxFrameSizeTooLarge,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorMaxFanInPortsLimitReached => MilanController.GRPC.ConnectionStatus
                .MsrpErrorMaxFanInPortsLimitReached,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorFirstValueChangedForStreamId => MilanController.GRPC.ConnectionStatus
                .MsrpErrorFirstValueChangedForStreamId,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorVlanBlockedOnEgress => MilanController.GRPC.ConnectionStatus.MsrpErrorVlanBlockedOnEgress,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorVlanTaggingDisabledOnEgress => MilanController.GRPC.ConnectionStatus
                .MsrpErrorVlanTaggingDisabledOnEgress,
            IAvdeccConnection.AvdeccConnectionStatus.MsrpErrorSrClassPriorityMismatch => MilanController.GRPC.ConnectionStatus
                .MsrpErrorSrClassPriorityMismatch,
            IAvdeccConnection.AvdeccConnectionStatus.AcmpError => MilanController.GRPC.ConnectionStatus.AcmpError,
            IAvdeccConnection.AvdeccConnectionStatus.Other => MilanController.GRPC.ConnectionStatus.UnknownError,
            // The wire has no connecting state; a connection still being set up is not streaming yet.
            IAvdeccConnection.AvdeccConnectionStatus.Connecting => MilanController.GRPC.ConnectionStatus.UnknownError,
            _ => throw new ArgumentException("Invalid connectionStatus", nameof(status)),
        };
    }

    /// <summary>
    /// Counts observers still in the collection. An observer leaves only after its loop notices
    /// cancellation, so a call that has just ended may still be counted briefly.
    /// </summary>
    public bool HasAnyObserver()
    {
        return _publisher.NumberOfObservers > 0;
    }
}
