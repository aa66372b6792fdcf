/*
 * Tracks the current AVDECC stream connections, grouped by listener entity, and raises connected,
 * disconnected and updated events for them. Connect and disconnect notifications come from the
 * provider given to SetConnectionsProvider. Each connection's status is derived from input stream
 * dynamic info in the store given to SetStreamInfoDataStore and is recalculated when that info
 * changes. EntityOffline from the entities store passed to the constructor, and an offline status
 * through OnOnlineStatusChanged, both drop connections and raise a disconnect for each one. If a
 * connection arrives before the stream info store is set, its status is FastConnectUnknown.
 */
using ControllerService.Datastore.Model;
using ControllerService.Internal;
using ControllerServiceModel.Datastore;
using static ControllerServiceModel.Utils;
using NLog;
using System.Collections.Concurrent;

namespace ControllerService.Datastore
{
    public class AvdeccConnectionsDataStore : IInternalSingleAvdeccConnectionsDataStore
    {
        public event EventHandler<IAvdeccConnection>? AvdeccConnected;
        public event EventHandler<IAvdeccConnection>? AvdeccDisconnected;
        public event EventHandler<IAvdeccConnection>? AvdeccConnectionUpdated;

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Keyed by listener entity id. Each list holds at most one connection per listener stream
        /// index, because OnInputStreamConnected either ignores or replaces an existing entry for
        /// the same index.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, List<AvdeccConnection>> _listenerConnections = new ConcurrentDictionary<ulong, List<AvdeccConnection>>();

        private readonly string _dataStoreName;
        /// <summary>
        /// Both start null and are replaced through the setters below. While _streamInfoDataStore
        /// is null, every new connection gets FastConnectUnknown.
        /// </summary>
        private IAvdeccConnectionsProvider? _connectionsProvider = null;
        IAvdeccStreamInfoDataStore? _streamInfoDataStore = null;

        public AvdeccConnectionsDataStore(IAvdeccEntitiesDataStore entitiesDataStore, string name)
        {
            _dataStoreName = name;
            // The entities store is used only for this event, so a listener going offline clears
            // its own connections.
            entitiesDataStore.EntityOffline += OnEntityOffline;
        }

        public void OnOnlineStatusChanged(Object? sender, bool isOnline)
        {
            // Going offline empties the whole dictionary. Coming online does nothing here, so
            // connections come back only through later InputStreamConnected events.
            if(!isOnline)
            {
                // ConcurrentDictionary.Values returns a snapshot, so the lists can still be
                // enumerated after Clear.
                var connections = _listenerConnections.Values;
                _listenerConnections.Clear();

                foreach (var list in connections)
                {
                    foreach (var c in list)
                    {
                        AvdeccDisconnected?.Invoke(this, c);
                    }
                }
            }
        }

        public void SetConnectionsProvider(IAvdeccConnectionsProvider connectionsProvider)
        {
            // Unhooks the previous provider before replacing it, so each connection event is
            // handled once rather than once per provider set.
            if (_connectionsProvider != null)
            {
                _connectionsProvider.InputStreamConnected -= OnInputStreamConnected;
                _connectionsProvider.InputStreamDisconnected -= OnInputStreamDisconnected;
            }
            _connectionsProvider = connectionsProvider;
            connectionsProvider.InputStreamConnected += OnInputStreamConnected;
            connectionsProvider.InputStreamDisconnected += OnInputStreamDisconnected;
        }

        public void SetStreamInfoDataStore(IAvdeccStreamInfoDataStore streamInfoDataStore)
        {
            // Unhooks the previous store, so a dynamic info change cannot recalculate a status
            // twice.
            if (_streamInfoDataStore != null)
            {
                _streamInfoDataStore.InputStreamDynamicInfoChanged -= OnInputStreamDynamicInfoChanged;
            }
            _streamInfoDataStore = streamInfoDataStore;
            streamInfoDataStore.InputStreamDynamicInfoChanged += OnInputStreamDynamicInfoChanged;
        }

        public ICollection<IAvdeccConnection> GetConnections()
        {
            // Flattens all listener lists into a new list, so callers can change the result
            // without affecting the store.
            var ret = new List<IAvdeccConnection>();
            foreach (var list in _listenerConnections.Values)
            {
                ret.AddRange(list);
            }
            return ret;
        }

        private void OnInputStreamDynamicInfoChanged(object? sender, StreamInputDynamicInfoChangedEvent e)
        {
            // Disabled probing leaves the stored status unchanged. Any other probing state
            // recalculates it, and the updated event fires only on a real change, for example
            // FastConnecting to FastConnected once probing is Active, ACMP reports Success and no
            // talker has failed.
            if (e.DynamicInfo.ProbingStatus != ProbingStatus.Disabled)
            {
                if (GetConnection(e.EntityId, e.StreamIndex) is AvdeccConnection connection)
                {
                    var oldStatus = connection.Status;
                    connection.Status = CalculateConnectionStatus(e.DynamicInfo);
                    if (oldStatus != connection.Status)
                    {
                        TriggerAvdeccConnectionUpdated(connection);
                    }
                }
            }
        }

        public ICollection<IAvdeccConnection> GetListenerConnections(ulong listenerEntityId)
        {
            if (_listenerConnections.TryGetValue(listenerEntityId, out var list))
            {
                // ConvertAll builds a new list, so the caller's copy does not follow later
                // connects or disconnects.
                return list.ConvertAll<IAvdeccConnection>(c => c);
            }

            return new List<IAvdeccConnection>();
        }

        public IAvdeccConnection? GetConnection(ulong listenerEntityId, UInt32 listenerStreamIndex)
        {
            if (_listenerConnections.TryGetValue(listenerEntityId, out var list))
            {
                // Find returns null when the listener has no connection on that stream index.
                return list.Find(c => c.ListenerStreamIndex == listenerStreamIndex);
            }
            return null;
        }

        private void Disconnect(ulong listenerEntityId, UInt32 listenerStreamIndex)
        {
            // An unknown listener or stream index is ignored silently. The disconnect event fires
            // only if List.Remove actually removed the connection, and the listener's list stays
            // in the dictionary even when it becomes empty.
            if (_listenerConnections.TryGetValue(listenerEntityId, out var list))
            {
                if (GetConnection(listenerEntityId, listenerStreamIndex) is AvdeccConnection connection)
                {
                    if (list.Remove(connection))
                    {
                        _logger.Info($"{_dataStoreName}: disconnected listener={EntityIdToHex(listenerEntityId)} {listenerStreamIndex}");
                        AvdeccDisconnected?.Invoke(this, connection);
                    }
                }
            }
        }

        public void OnInputStreamDisconnected(object? sender, DisconnectedEvent info)
        {
            Disconnect(info.ListenerEntityId, info.ListenerStreamIndex);
        }

        public void OnInputStreamConnected(object? sender, ConnectedEvent info)
        {
            var connection = new AvdeccConnection(info);
            // Only a placeholder for the out argument; it is read only when TryGetValue succeeds.
            StreamInputDynamicInfo dynamicInfo = default;
            // The == true test treats a missing store, a null result and an unknown stream index
            // alike: the status becomes FastConnectUnknown and an error is logged.
            if (_streamInfoDataStore?.GetInputStreamDynamicInfo(info.ListenerEntityId)?.TryGetValue(info.ListenerStreamIndex, out dynamicInfo) == true)
            {
                connection.Status = CalculateConnectionStatus(dynamicInfo);
            }
            else
            {
                connection.Status = IAvdeccConnection.AvdeccConnectionStatus.FastConnectUnknown;
                _logger.Error($"{_dataStoreName}: Could not calculate connection status {EntityIdToHex(info.ListenerEntityId)} ({info.ListenerStreamIndex})");
            }

            _logger.Info($"{_dataStoreName}: new connection {EntityIdToHex(info.ListenerEntityId)} ({info.ListenerStreamIndex}) < {EntityIdToHex(info.TalkerEntityId)} ({info.TalkerStreamIndex}) {connection.Status}");

            List<AvdeccConnection> list;
            // The first connection of a listener creates its list.
            if (!_listenerConnections.TryGetValue(info.ListenerEntityId, out list))
            {
                list = new List<AvdeccConnection>();
                _listenerConnections[info.ListenerEntityId] = list;
            }

            // A repeated event for the same listener stream and the same talker keeps the existing
            // object, raises nothing and does not recalculate its status. A different talker is
            // reported as a disconnect of the old connection followed by a connect of the new one.
            if (GetConnection(info.ListenerEntityId, info.ListenerStreamIndex) is AvdeccConnection previousConnection)
            {
                if (previousConnection.TalkerEntityId != info.TalkerEntityId ||
                    previousConnection.TalkerStreamIndex != info.TalkerStreamIndex)
                {
                    list.Remove(previousConnection);
                    AvdeccDisconnected?.Invoke(this, previousConnection);

                    list.Add(connection);
                    AvdeccConnected?.Invoke(this, connection);
                }
            }
            else
            {
                list.Add(connection);
                AvdeccConnected?.Invoke(this, connection);
            }
        }

        /// <summary>
        /// Checks are made in priority order. Probing other than Active (Disabled included) gives
        /// FastConnecting. An ACMP status other than Success then gives FastConnectFailed. A failed
        /// talker then maps its MSRP failure code to the matching TalkerFailed status.
        /// FastConnected results only when all three checks pass, for example Active probing,
        /// AcmpStatus.Success and HasTalkerFailed false.
        /// </summary>
        private IAvdeccConnection.AvdeccConnectionStatus CalculateConnectionStatus(StreamInputDynamicInfo dynamicInfo)
        {
            if (dynamicInfo.ProbingStatus != ProbingStatus.Active)
            {
                return IAvdeccConnection.AvdeccConnectionStatus.FastConnecting;
            }

            if (dynamicInfo.AcmpStatus != AcmpStatus.Success)
            {
                return IAvdeccConnection.AvdeccConnectionStatus.FastConnectFailed;
            }

            if (dynamicInfo.HasTalkerFailed)
            {
                switch (dynamicInfo.MsrpFailureCode)
                {
                    case MsrpFailureCode.FailedBandwidth:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedNoBandwidth;
                    case MsrpFailureCode.FailedNoResources:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedNoResources;
                    case MsrpFailureCode.FailedStreamUniqueId:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedStreamId;
                    case MsrpFailureCode.FailedDestAddress:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedDestAddress;
                    case MsrpFailureCode.FailedPreempted:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedPreempted;
                    case MsrpFailureCode.Failed:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailed;
                    case MsrpFailureCode.FailedMaxLatency:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedMaxLatency;
                    case MsrpFailureCode.FailedEffectsLatency:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedEffectsLatency;
                    case MsrpFailureCode.FailedNoTransmitDelay:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedNoTransmitDelay;
                    case MsrpFailureCode.FailedNotSupportedSetting:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedBridgeSettings;
                    case MsrpFailureCode.FailedStreamDestAddressInUse:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedDestAddressInUse;
                    case MsrpFailureCode.FailedOutOfMsrpResourcesStrict:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedMsrpResourcesStrict;
                    case MsrpFailureCode.FailedOutOfMsrpResourcesNotStrict:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedMsrpResourcesNotStrict;
                    case MsrpFailureCode.FailedStreamPrioRank:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedPrioRank;
                    case MsrpFailureCode.FailedStreamRank:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedRank;
                    case MsrpFailureCode.FailedNotAvbTalker:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedNotAvb;
                    case MsrpFailureCode.FailedVlanBlocked:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedVlanBlocked;
                    case MsrpFailureCode.FailedVlanTaggingDisabled:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedVlanTaggingDisabled;
                    case MsrpFailureCode.FailedSrClassPriorityMismatch:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedSrClassPriorityMismatch;
                    // Any MSRP failure code not listed above maps to TalkerFailedUnknown.
                    default:
                        return IAvdeccConnection.AvdeccConnectionStatus.TalkerFailedUnknown;
                }
            }

            return IAvdeccConnection.AvdeccConnectionStatus.FastConnected;
        }

        private void OnEntityOffline(Object? sender, UInt64 entityId)
        {
            // Only this entity's connections as a listener are dropped; connections where it is
            // the talker stay in other listeners' lists. Unlike OnOnlineStatusChanged, the key is
            // kept with a new empty list.
            if (_listenerConnections.TryGetValue(entityId, out var list))
            {
                // The list is replaced instead of cleared, so the old list can still be enumerated
                // below to raise a disconnect for each of its connections.
                _listenerConnections[entityId] = new List<AvdeccConnection>();
                foreach (var connection in list)
                {
                    AvdeccDisconnected?.Invoke(this, connection);
                }
            }
        }

        /// <summary>
        /// Logs the new status and then raises the updated event; it is called only after a
        /// recalculated status differs from the old one.
        /// </summary>
        private void TriggerAvdeccConnectionUpdated(AvdeccConnection c)
        {
            _logger.Info($"{_dataStoreName}: Connection {EntityIdToHex(c.ListenerEntityId)}({c.ListenerStreamIndex}) < {EntityIdToHex(c.TalkerEntityId)}({c.TalkerStreamIndex}) new status: {c.Status}");
            AvdeccConnectionUpdated?.Invoke(this, c);
        }
    }
}
