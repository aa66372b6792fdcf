/*
 * Keeps the latest per-stream input counters and per-entity AECP retry and timeout counters for
 * Milan talkers and listeners, and raises an event whenever a reported value differs from the
 * stored one. An entity's counter maps are created in onEntityOnline, which then replays the
 * entity's current counters through the same change handlers, so the first snapshot is reported as
 * a set of changes. Later controller callbacks update the stored maps in place, and the getters
 * hand out those stored dictionaries, or an empty unstored one for an unknown entity. Going
 * offline drops the entity's stream counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using la.avdecc;
using la.avdecc.controller;
using la.avdecc.controller.model;
using la.avdecc.entity;
using la.avdecc.entity.model;
using NLog;
using Sentry;

namespace DrasaZa
{
    public class LaAvdeccCountersDatastore : ControllerObserver, IAvdeccCountersDataStore
    {
        public override Logger Logger => LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Maps entity id to stream input index, then to counter type, then to the last reported
        /// value. It is filled in onEntityOnline and the entity's entry is removed in
        /// onEntityOffline.
        /// </summary>
        private readonly Dictionary<ulong, Dictionary<ushort, Dictionary<StreamInputCountersType, uint>>> _inputStreamCounters =
            new Dictionary<ulong, Dictionary<ushort, Dictionary<StreamInputCountersType, uint>>>();

        /// <summary>
        /// Maps entity id to AECP counter type, then to the last reported value.
        /// </summary>
        private readonly Dictionary<ulong, Dictionary<EntityCountersType, ulong>> _entityCounters =
            new Dictionary<ulong, Dictionary<EntityCountersType, ulong>>();

        public event EventHandler<InputStreamCountersChangedEventArgs>? InputStreamCountersChanged;
        public event EventHandler<EntityCountersChangedEventArgs>? EntityCountersChanged;

        /// <summary>
        /// Changes to these counter types are still stored and reported, but they are not written
        /// to the debug log.
        /// </summary>
        private static readonly HashSet<StreamInputCountersType> _notPrintedCountersType =
            new HashSet<StreamInputCountersType>
            {
                StreamInputCountersType.FramesRx,
                StreamInputCountersType.UnsupportedFormat,
            };

        /// <summary>
        /// The maps must exist before the replay below, because the handlers look them up through
        /// the getters, which return unstored empty dictionaries for unknown entities. Values
        /// written into those would be lost. Assigning fresh maps also discards values kept from an
        /// earlier online period of the same entity. The replay then reports the current stream and
        /// AECP counters as changes.
        /// </summary>
        public override void onEntityOnline(Controller controller, ControlledEntity entity)
        {
            if (IsMilanTalkerOrListener(entity))
            {
                _inputStreamCounters[GetEntityId(entity)] =
                    new Dictionary<ushort, Dictionary<StreamInputCountersType, uint>>();
                _entityCounters[GetEntityId(entity)] =
                    new Dictionary<EntityCountersType, ulong>();
                foreach (KeyValuePair<ushort, StreamInputNode> kvp in entity.getCurrentConfigurationNode().streamInputs)
                {
                    (ushort streamIndex, StreamInputNode streamInputNode) = kvp;
                    onStreamInputCountersChanged(controller, entity, streamIndex, streamInputNode.dynamicModel.counters);
                }
                onAecpTimeoutCounterChanged(controller, entity, entity.getAecpTimeoutCounter());
                onAecpRetryCounterChanged(controller, entity, entity.getAecpRetryCounter());
            }
        }

        public override void onEntityOffline(Controller controller, ControlledEntity entity)
        {
            _inputStreamCounters.Remove(GetEntityId(entity));
        }

        /// <summary>
        /// A counter seen for the first time always counts as changed, even when its value is zero.
        /// After that, only a different value counts. Example: AecpRetries reports of 0, 0 and 3
        /// raise events for the first and third report only. The event carries the entity's whole
        /// AECP counter dictionary.
        /// </summary>
        private void HandleUpdateOfEntityCounter(ulong entityId, EntityCountersType type, ulong newValue)
        {
            bool changed = false;
            Logger.Debug(
                $"Entity {ControllerServiceModel.Utils.EntityIdToHex(entityId)} counter {type} changed to {newValue}");
            Dictionary<EntityCountersType, ulong> counters = GetEntityCounters(entityId);
            
            if (!counters.TryGetValue(type, out ulong oldValue))
            {
                changed = true;
                oldValue = 0;
            }
            if (newValue != oldValue)
            {
                changed = true;
            }
            counters[type] = newValue;
            
            if (changed)
            {
                EntityCountersChanged?.Invoke(this, new EntityCountersChangedEventArgs(entityId, counters));
            }
        }
        public override void onAecpRetryCounterChanged(Controller controller, ControlledEntity entity, ulong value)
        {
            if (IsMilanTalkerOrListener(entity))
            {
                HandleUpdateOfEntityCounter(GetEntityId(entity), EntityCountersType.AecpRetries, value);
            }
        }

        public override void onAecpTimeoutCounterChanged(Controller controller, ControlledEntity entity, ulong value)
        {
            if (IsMilanTalkerOrListener(entity))
            {
                HandleUpdateOfEntityCounter(GetEntityId(entity), EntityCountersType.AecpTimeouts, value);
            }
        }

        /// <summary>
        /// Only mapped flags are compared; flags without a StreamInputCountersType are skipped.
        /// Example: a first report of MediaLocked 1 and FramesRx 500 stores both and marks both
        /// changed, logging only MediaLocked. A next report of MediaLocked 1 and FramesRx 520 marks
        /// only FramesRx, so the event lists just that counter and nothing is logged.
        /// </summary>
        public override void onStreamInputCountersChanged(Controller controller, ControlledEntity entity,
            ushort streamIndex, StreamInputCounters counters)
        {
            if (!IsMilanTalkerOrListener(entity))
            {
                return;
            }

            ulong entityId = GetEntityId(entity);
            // A null counters object ends processing after a warning and leaves the stored values
            // untouched.
            if (counters == null)
            {
                Logger.Warn($"Entity {entityId} does not have streamInputCounters");
                return;
            }

            var changedCounters = new HashSet<StreamInputCountersType>();
            Dictionary<ushort, Dictionary<StreamInputCountersType, uint>> entityCounters = GetInputStreamCountersForEntity(entityId);
            if (!entityCounters.TryGetValue(streamIndex, out Dictionary<StreamInputCountersType, uint>? storedCounters))
            {
                storedCounters = new Dictionary<StreamInputCountersType, uint>();
                entityCounters.Add(streamIndex, storedCounters);
                // storedCounters is still empty here, so this set starts empty; the first report of a
                // stream only raises an event for counters that arrive in it.
                changedCounters = new HashSet<StreamInputCountersType>(storedCounters.Keys);
            }
            
            var enumerator = counters.GetEnumerator();
            while (enumerator.MoveNext())
            {
                StreamInputCounterValidFlag flag = enumerator.Current.Key;
                uint value = enumerator.Current.Value;
                StreamInputCountersType? counterType = MapStreamInputCountersType(flag);
                if (counterType.HasValue)
                {
                    StreamInputCountersType counterTypeValue = counterType.Value;
                    if (!storedCounters.ContainsKey(counterTypeValue) ||
                        storedCounters[counterTypeValue] != value)
                    {
                        changedCounters.Add(counterTypeValue);
                        storedCounters[counterTypeValue] = value;
                        if (!_notPrintedCountersType.Contains(counterTypeValue))
                        {
                            Logger.Debug(
                                $"Entity {ControllerServiceModel.Utils.EntityIdToHex(entityId)} inputStream {streamIndex} counter {counterTypeValue} changed to {value}");
                        }
                    }
                }
            }

            if (changedCounters.Count > 0)
            {
                // storedCounters is the live stored dictionary, not a copy, so handlers see later
                // updates as well.
                InputStreamCountersChanged?.Invoke(this,
                    new InputStreamCountersChangedEventArgs(entityId, streamIndex, storedCounters,
                        changedCounters));
            }
        }


        /// <summary>
        /// Returns the stored map, which callers may modify in place. An unknown entity gets a new
        /// empty map that is not kept.
        /// </summary>
        public Dictionary<ushort, Dictionary<StreamInputCountersType, uint>> GetInputStreamCountersForEntity(
            ulong entityId) => 
            _inputStreamCounters.TryGetValue(entityId, out Dictionary<ushort, Dictionary<StreamInputCountersType, uint>>? counters) 
                ? counters 
                : new Dictionary<ushort, Dictionary<StreamInputCountersType, uint>>();

        /// <summary>
        /// Uses the same lookup rule as GetInputStreamCountersForEntity, applied to the AECP
        /// counters.
        /// </summary>
        public Dictionary<EntityCountersType, ulong> GetEntityCounters(ulong entityId) => 
            _entityCounters.TryGetValue(entityId, out  Dictionary<EntityCountersType, ulong>? counters) 
                ? counters 
                : new Dictionary<EntityCountersType, ulong>();

        /// <summary>
        /// Lists the entities that currently have stream counter maps: Milan talkers or listeners
        /// that came online and have not gone offline since. It returns the dictionary's live key
        /// collection.
        /// </summary>
        public IEnumerable<ulong> GetEntityIds()
        {
            return _inputStreamCounters.Keys;
        }

        /// <summary>
        /// Translates a counter flag to the datastore's counter type. Any flag not listed here
        /// returns null and is ignored by the caller.
        /// </summary>
        private StreamInputCountersType? MapStreamInputCountersType(StreamInputCounterValidFlag flag)
        {
            switch (flag)
            {
                case StreamInputCounterValidFlag.MediaLocked:
                    return StreamInputCountersType.MediaLocked;
                case StreamInputCounterValidFlag.MediaUnlocked:
                    return StreamInputCountersType.MediaUnlocked;
                case StreamInputCounterValidFlag.StreamReset:
                    return StreamInputCountersType.StreamReset;
                case StreamInputCounterValidFlag.SeqNumMismatch:
                    return StreamInputCountersType.SeqNumMismatch;
                case StreamInputCounterValidFlag.UnsupportedFormat:
                    return StreamInputCountersType.UnsupportedFormat;
                case StreamInputCounterValidFlag.LateTimestamp:
                    return StreamInputCountersType.LateTimestamp;
                case StreamInputCounterValidFlag.EarlyTimestamp:
                    return StreamInputCountersType.EarlyTimestamp;
                case StreamInputCounterValidFlag.FramesRx:
                    return StreamInputCountersType.FramesRx;
            }

            return null;
        }
    }
}
