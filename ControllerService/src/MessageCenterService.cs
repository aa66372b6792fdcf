using ControllerService.Datastore;
using ControllerService.Datastore.Model;
using ControllerService.MessageCenter;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using ControllerServiceModel.MessageCenter;

namespace ControllerService;

/// <summary>
/// Builds the message center feed from the stores: entities coming and going, listener
/// connections whose talker went offline, MSRP errors and listeners not locking on input
/// streams, new network interfaces, the capture library version and, while enabled, debug log
/// lines. The latest notifications are kept for observers that subscribe later.
/// </summary>
public class MessageCenterService : IMessageCenter, IMessageCenterDebugLogger
{
    /// <summary>
    /// Number of notifications kept.
    /// </summary>
    private const int _historySize = 1000;

    private readonly IAvdeccConnectionsDataStore _connectionsDataStore;
    private readonly IAvdeccEntitiesDataStore _entitiesDataStore;
    private readonly ListenerNotLockedService _listenerNotLockedService;
    private readonly Queue<MessageCenterLog> _history = new();

    /// <summary>
    /// Listener streams reported as having lost their talker, by listener entity id.
    /// </summary>
    private readonly Dictionary<ulong, List<IAvdeccConnection>> _talkerOfflineConnections = new();
    private readonly object _lock = new();

    /// <inheritdoc/>
    public event EventHandler<MessageCenterLog>? MessageLogged;

    /// <inheritdoc/>
    public bool DebugLogsEnabled { get; set; }

    /// <summary>
    /// Follows the connections, entities and counters of both controllers.
    /// </summary>
    public MessageCenterService(IAvdeccConnectionsDataStore connectionsDataStore, IAvdeccEntitiesDataStore entitiesDataStore,
        IAvdeccCountersDataStore countersDataStore)
    {
        _connectionsDataStore = connectionsDataStore;
        _entitiesDataStore = entitiesDataStore;
        _listenerNotLockedService = new ListenerNotLockedService(connectionsDataStore, entitiesDataStore, countersDataStore);
        _listenerNotLockedService.ListenerNotLockedStateChanged += (_, log) => Publish(log);

        entitiesDataStore.EntityDiscovered += OnEntityDiscovered;
        entitiesDataStore.EntityOffline += OnEntityOffline;
        connectionsDataStore.AvdeccDisconnected += OnAvdeccDisconnected;
    }

    /// <summary>
    /// Reports MSRP error changes of input streams.
    /// </summary>
    public void Register(IAvdeccStreamInfoDataStore streamInfoDataStore)
    {
        streamInfoDataStore.InputStreamMSRPErrorChanged += OnInputStreamMSRPErrorChanged;
    }

    /// <summary>
    /// Reports network interfaces as they appear.
    /// </summary>
    public void Register(INetworkInterfacesDataStore networkInterfacesDataStore)
    {
        networkInterfacesDataStore.InterfaceAdded += (_, networkInterface) =>
            Publish(new MessageCenterLogWithText(MessageCenterLogType.NetworkInterfaceDiscovered, MessageCenterLogLevel.Info,
                networkInterface.Description));
    }

    /// <summary>
    /// Reports the version of the packet capture library.
    /// </summary>
    public void ReportCaptureLibrary(string version)
    {
        Publish(new MessageCenterLogWithText(MessageCenterLogType.CaptureLibraryVersion, MessageCenterLogLevel.Info, version));
    }

    /// <inheritdoc/>
    public void DebugLog(string message)
    {
        DebugLog(0, message);
    }

    /// <inheritdoc/>
    public void DebugLog(ulong entityId, string message)
    {
        if (DebugLogsEnabled)
            Publish(new MessageCenterLogWithEntityAndText(MessageCenterLogType.DebugSystemLog, MessageCenterLogLevel.Debug, entityId, message));
    }

    /// <inheritdoc/>
    public IReadOnlyList<MessageCenterLog> GetMessages()
    {
        lock (_lock)
        {
            return _history.ToList();
        }
    }

    private void Publish(MessageCenterLog log)
    {
        lock (_lock)
        {
            _history.Enqueue(log);
            if (_history.Count > _historySize)
                _history.Dequeue();
        }

        MessageLogged?.Invoke(this, log);
    }

    /// <summary>
    /// Also clears the talker-offline state of the listener streams connected to this entity.
    /// </summary>
    private void OnEntityDiscovered(object? sender, IAvdeccEntity entity)
    {
        Publish(new MessageCenterLogWithEntity(MessageCenterLogType.EntityDiscovered, MessageCenterLogLevel.Info, entity.EntityId));

        List<IAvdeccConnection> cleared;
        lock (_lock)
        {
            cleared = _talkerOfflineConnections.Values.SelectMany(l => l).Where(c => c.TalkerEntityId == entity.EntityId).ToList();
            foreach (var connection in cleared)
                ForgetTalkerOffline(connection);
        }

        foreach (var connection in cleared)
            Publish(CreateConnectionLog(MessageCenterLogType.ListenerConnectionTalkerOfflineCleared, MessageCenterLogLevel.Info, connection));
    }

    /// <summary>
    /// Also reports every listener stream still connected to this entity as having lost its
    /// talker.
    /// </summary>
    private void OnEntityOffline(object? sender, ulong entityId)
    {
        Publish(new MessageCenterLogWithEntity(MessageCenterLogType.EntityOffline, MessageCenterLogLevel.Warning, entityId));

        var lost = _connectionsDataStore.GetConnections().Where(c => c.TalkerEntityId == entityId && c.ListenerEntityId != entityId).ToList();
        lock (_lock)
        {
            foreach (var connection in lost)
            {
                if (!_talkerOfflineConnections.TryGetValue(connection.ListenerEntityId, out var connections))
                {
                    connections = new List<IAvdeccConnection>();
                    _talkerOfflineConnections[connection.ListenerEntityId] = connections;
                }
                connections.Add(connection);
            }
        }

        foreach (var connection in lost)
            Publish(CreateConnectionLog(MessageCenterLogType.ListenerConnectionTalkerOfflineSet, MessageCenterLogLevel.Warning, connection));
    }

    /// <summary>
    /// A listener stream that loses its connection no longer waits for its talker.
    /// </summary>
    private void OnAvdeccDisconnected(object? sender, IAvdeccConnection e)
    {
        IAvdeccConnection? cleared;
        lock (_lock)
        {
            cleared = _talkerOfflineConnections.GetValueOrDefault(e.ListenerEntityId)?
                .FirstOrDefault(c => c.ListenerStreamIndex == e.ListenerStreamIndex);
            if (cleared is not null)
                ForgetTalkerOffline(cleared);
        }

        if (cleared is not null)
            Publish(CreateConnectionLog(MessageCenterLogType.ListenerConnectionTalkerOfflineCleared, MessageCenterLogLevel.Info, cleared));
    }

    private void ForgetTalkerOffline(IAvdeccConnection connection)
    {
        var connections = _talkerOfflineConnections[connection.ListenerEntityId];
        connections.Remove(connection);
        if (connections.Count == 0)
            _talkerOfflineConnections.Remove(connection.ListenerEntityId);
    }

    /// <summary>
    /// The talker is the one the listener stream is connected to, 0 when it is not connected.
    /// </summary>
    private void OnInputStreamMSRPErrorChanged(object? sender, StreamMsrpLatencyErrorChangedEvent e)
    {
        var connection = _connectionsDataStore.GetConnection(e.EntityId, e.StreamIndex);
        var type = e.HasError ? MessageCenterLogType.StreamInputMSRPErrorSet : MessageCenterLogType.StreamInputMSRPErrorCleared;
        var level = e.HasError ? MessageCenterLogLevel.Error : MessageCenterLogLevel.Info;
        Publish(new MessageCenterLogWithConnection(type, level, e.EntityId, e.StreamIndex,
            connection?.TalkerEntityId ?? 0, connection?.TalkerStreamIndex ?? 0, GetListenerAvbIndex(e.EntityId, e.StreamIndex)));
    }

    private MessageCenterLogWithConnection CreateConnectionLog(MessageCenterLogType type, MessageCenterLogLevel level, IAvdeccConnection connection)
    {
        return new MessageCenterLogWithConnection(type, level, connection.ListenerEntityId, connection.ListenerStreamIndex,
            connection.TalkerEntityId, connection.TalkerStreamIndex, GetListenerAvbIndex(connection.ListenerEntityId, connection.ListenerStreamIndex));
    }

    /// <summary>
    /// AVB interface of a listener stream, 0 when the entity or stream is unknown.
    /// </summary>
    private ushort GetListenerAvbIndex(ulong entityId, ushort streamIndex)
    {
        return _entitiesDataStore.GetEntity(entityId)?.InputStreams.FirstOrDefault(s => s.Index == streamIndex)?.AvbInterfaceIndex ?? 0;
    }
}
