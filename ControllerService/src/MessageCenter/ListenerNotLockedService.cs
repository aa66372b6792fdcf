using ControllerService.Datastore;
using ControllerService.Datastore.Model;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using ControllerServiceModel.MessageCenter;
using NLog;
using System.Collections.Concurrent;

namespace ControllerService.MessageCenter
{
    /// <summary>
    /// Flags listener streams that keep receiving frames while disconnected and whose locked and
    /// unlocked counts stay equal. Raises ListenerNotLockedStateChanged once when a key is first
    /// flagged and once when it is cleared.
    /// </summary>
    public class ListenerNotLockedService
    {
        private static readonly int _clearDelayTime = 5000; // Time in milliseconds to wait before clearing a listener being locked after its stream counters have changed. This avoids rapid startup/shutdown of sockets triggering state changes.
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Frames that must arrive beyond the reference count before the lock counters are examined
        /// at all.
        /// </summary>
        private static readonly uint _frameRxThreshold = 80000;

        private readonly IAvdeccEntitiesDataStore _entitiesDatastore;
        private readonly IAvdeccConnectionsDataStore _connectionsDatastore;
        private readonly IAvdeccCountersDataStore _countersDatastore;

        /// <summary>
        /// All three maps are keyed by GetListenerStreamKey, so a stream and its redundant partners
        /// share one entry.
        /// </summary>
        private readonly ConcurrentDictionary<string, CancellationTokenSource> _notLockedClearedDelayedTaskCtx = new();
        /// <summary>
        /// The list holds the stream indexes under a key that are currently flagged. The key stays
        /// flagged until the list is empty and the delayed clear has run.
        /// </summary>
        private readonly ConcurrentDictionary<string, List<ushort>> _listenerStreamsNotLocked = new();
        /// <summary>
        /// Reference frame count per key. The FRAMES_RX increase beyond this value is compared with
        /// the threshold. A missing entry counts as 0.
        /// </summary>
        private readonly ConcurrentDictionary<string, uint> _lastDisconnectedFrameRx = new();

        public ListenerNotLockedService(IAvdeccConnectionsDataStore connectionsDatastore, IAvdeccEntitiesDataStore entitiesDatastore, IAvdeccCountersDataStore countersDatastore)
        {
            _entitiesDatastore = entitiesDatastore;
            _connectionsDatastore = connectionsDatastore;
            _countersDatastore = countersDatastore;

            Register(connectionsDatastore);
            Register(countersDatastore);
        }

        private void Register(IAvdeccConnectionsDataStore connectionsDatastore)
        {
            connectionsDatastore.AvdeccConnected += OnAvdeccConnected;
            connectionsDatastore.AvdeccDisconnected += OnAvdeccConnectionDisconnected;
        }

        private void Register(IAvdeccCountersDataStore countersDatastore)
        {
            countersDatastore.InputStreamCountersChanged += OnInputStreamCountersChanged;
        }
        public event EventHandler<MessageCenterLogWithStreamIndex>? ListenerNotLockedStateChanged;

        private string GetListenerStreamKey(UInt64 entityId, UInt16 streamIndex)
        {
            // So redundant streams share a key, the key is the entity id
            // followed by the sorted stream indexes (the stream and its
            // redundant streams) concatenated with underscore separators.
            var entity = _entitiesDatastore.GetEntity(entityId);
            var stream = entity?.InputStreams.FirstOrDefault(s => s.Index == streamIndex);
            if (stream == null)
            {
                // Unknown entity or stream falls back to a key of the single index, so redundancy
                // cannot be merged.
                return $"{entityId} {streamIndex}";
            }
            var allStreamIndexes = new List<ushort>(1 + stream.RedundantStreamIndexes.Count);
            allStreamIndexes.Add(streamIndex);
            allStreamIndexes.AddRange(stream.RedundantStreamIndexes);
            // Sorting makes every member of a redundant group produce the same key, e.g. index 3
            // with redundant 1 gives "id 1_3" either way.
            allStreamIndexes.Sort();

            return $"{entityId} {String.Join('_', allStreamIndexes)}";
        }

        private void SetListenerStreamNotLockedIfNeeded(UInt64 entityId, UInt16 streamIndex)
        {
            // Only the first flag for a key raises the set event. Further indexes under the same
            // key just join the list.
            bool stateSetted = false;
            var streamKey = GetListenerStreamKey(entityId, streamIndex);
            if (!_listenerStreamsNotLocked.TryGetValue(streamKey, out var notLockedStreams))
            {
                notLockedStreams = new List<ushort>();
                _listenerStreamsNotLocked.TryAdd(streamKey, notLockedStreams);
                stateSetted = true;
            }

            // If we are setting it again, cancel any cleanup
            if(_notLockedClearedDelayedTaskCtx.TryGetValue(streamKey, out var asyncTaskCtx))
            {
                // Cancelling a pending clear keeps a re-flagged key from being removed when the
                // delay ends.
                asyncTaskCtx.Cancel();
            }

            if (!notLockedStreams.Contains(streamIndex))
            {
                notLockedStreams.Add(streamIndex);
            }

            if (stateSetted)
            {
                ListenerNotLockedStateChanged?.Invoke(this, new StreamInputNotLockedSetLog(entityId, streamIndex, streamKey));
            }
        }

        private async Task ClearNotLockedWithDelay(UInt64 entityId, UInt16 streamIndex, string streamKey, int delay)
        {
            // Only schedule a cleanup if one is not already pending,
            // so the same debounce behaviour covers both cases.
            if (_notLockedClearedDelayedTaskCtx.ContainsKey(streamKey))
            {
                return;
            }
            var cts = new CancellationTokenSource();
            _notLockedClearedDelayedTaskCtx[streamKey] = cts;
            _logger.Debug($"Scheduled {delay}");
            try
            {
                await Task.Delay(delay, cts.Token);
                _logger.Debug($"Triggered {delay}");
                // The whole key is removed, including any indexes flagged again before the delay
                // ended without cancelling it.
                _listenerStreamsNotLocked.Remove(streamKey, out _);
                ListenerNotLockedStateChanged?.Invoke(this, new StreamInputNotLockedClearedLog(entityId, streamIndex, streamKey));
            }
            catch (OperationCanceledException)
            {
                // Do nothing
            }
            finally
            {
                // Always removed, even on cancel, so a later clear request can schedule again.
                _notLockedClearedDelayedTaskCtx.Remove(streamKey, out var _);
                cts.Dispose();
            }
        }


        private void ClearListenerStreamNotLockedIfNeeded(UInt64 entityId, UInt16 streamIndex, bool instant)
        {
            var streamKey = GetListenerStreamKey(entityId, streamIndex);
            if (_listenerStreamsNotLocked.TryGetValue(streamKey, out var notLockedStreams))
            {
                // Removing an index that is not present leaves the list unchanged.
                notLockedStreams.Remove(streamIndex);

                if (notLockedStreams.Count == 0)
                {
                    // Not awaited. The delay runs in the background and the handler returns
                    // immediately. A delay of 0 still runs through the same path.
                    ClearNotLockedWithDelay(entityId, streamIndex, streamKey, instant ? 0 : _clearDelayTime);
                }
            }
        }

        // Check the counters. When a probable problem is detected, set the flag with SetListenerStreamNotLockedIfNeeded().
        private void OnInputStreamCountersChanged(object? sender, InputStreamCountersChangedEventArgs e)
        {
            var streamKey = GetListenerStreamKey(e.EntityId, e.StreamIndex);
            // Track disconnected frames only when we have no active connection

            if (e.ChangedCounters.Contains(StreamInputCountersType.STREAM_INTERRUPTED))
            {
                var connection = _connectionsDatastore.GetConnection(e.EntityId, e.StreamIndex);
                if (connection?.ConnectionType == AvdeccConnectionType.Disconnected)
                {
                    // On an interruption while disconnected, the current count becomes the new
                    // reference. This keeps frames from earlier sessions from counting.
                    _lastDisconnectedFrameRx[streamKey] = e.Counters.GetValueOrDefault(StreamInputCountersType.FRAMES_RX);
                    _logger.Trace($"LastDisconnectedFrameRx {Utils.EntityIdToHex(e.EntityId)} stream {e.StreamIndex} value={_lastDisconnectedFrameRx[streamKey]}");
                }
            }


            if (e.Counters.TryGetValue(StreamInputCountersType.FRAMES_RX, out var frameRx)
                && _lastDisconnectedFrameRx.GetValueOrDefault(streamKey) > frameRx)
            {
                // A counter lower than the reference means it restarted, so the reference is
                // lowered to keep the subtraction below from wrapping.
                _lastDisconnectedFrameRx[streamKey] = frameRx;
            }

            // If there are packets, see if something weird is going on
            if (e.Counters.TryGetValue(StreamInputCountersType.FRAMES_RX, out var currentFrameRx)
                && (currentFrameRx - _lastDisconnectedFrameRx.GetValueOrDefault(streamKey)) > _frameRxThreshold)
            {
                // Channels up == channels down is a probable symptom of a listener not locking / switching clock source
                if (e.Counters.TryGetValue(StreamInputCountersType.MEDIA_LOCKED, out var channelsUp) && e.Counters.TryGetValue(StreamInputCountersType.MEDIA_UNLOCKED, out var channelsDown))
                {
                    // Equal up and down counts with steady traffic means every lock was lost
                    // again.
                    if (channelsUp == channelsDown)
                    {
                        var connection = _connectionsDatastore.GetConnection(e.EntityId, e.StreamIndex);
                        if (connection?.ConnectionType == AvdeccConnectionType.Disconnected)
                        {
                            // A connection that is still being set up is not flagged.
                            if (connection?.Status != IAvdeccConnection.AvdeccConnectionStatus.Connecting)
                            {
                                _logger.Trace($"set listenerStreamsNotLocked {Utils.EntityIdToHex(e.EntityId)} stream {e.StreamIndex} " + 
                                    $"frameRx={e.Counters.GetValueOrDefault(StreamInputCountersType.FRAMES_RX)} " +
                                    $"locked={e.Counters.GetValueOrDefault(StreamInputCountersType.MEDIA_LOCKED)} " +
                                    $"locked={e.Counters.GetValueOrDefault(StreamInputCountersType.MEDIA_UNLOCKED)} " +
                                    $"lastDisconnectedRx={_lastDisconnectedFrameRx.GetValueOrDefault(streamKey)}");
                                SetListenerStreamNotLockedIfNeeded(e.EntityId, e.StreamIndex);
                            }
                        }
                    }
                    // Unequal counts clear with the normal delay, so brief startup and shutdown
                    // changes do not toggle the state.
                    if (channelsUp != channelsDown)
                    {
                        // There is a healthy stream going on, but as we are not sure what caused it, just report it to clear it if needed (in case we went out of sync somehow)
                        ClearListenerStreamNotLockedIfNeeded(e.EntityId, e.StreamIndex, false);
                    }
                }
            }
        }

        // When a listener connects, record its current received frame count as the reference value
        private void OnAvdeccConnected(object? sender, IAvdeccConnection e)
        {
            // A listener with no stored counters gets a reference of 0.
            var counters = _countersDatastore.GetInputStreamCountersForEntity(e.ListenerEntityId) ?.GetValueOrDefault(e.ListenerStreamIndex);
            var streamKey = GetListenerStreamKey(e.ListenerEntityId, e.ListenerStreamIndex);
            _lastDisconnectedFrameRx[streamKey] = counters?.GetValueOrDefault(StreamInputCountersType.FRAMES_RX) ?? 0;
        }

        // When the listener disconnects trigger the monitor clear and let the counters set it again
        private void OnAvdeccConnectionDisconnected(object? sender, IAvdeccConnection e)
        {

            // Without a reference, the next check measures from 0 until an interruption sets a new
            // one.
            _lastDisconnectedFrameRx.Remove(GetListenerStreamKey(e.ListenerEntityId, e.ListenerStreamIndex), out _);

            // Clears at once. The counters can flag the stream again later.
            ClearListenerStreamNotLockedIfNeeded(e.ListenerEntityId, e.ListenerStreamIndex, true);
        }
    }
}
