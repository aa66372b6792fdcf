/*
 * Tracks error counters for a single entity: AECP timeout and retry counts at entity level, and
 * per-input-stream counters keyed by stream index. Incoming counter maps are translated to
 * ErrorType and pushed into CounterState objects. The first value for a type only creates its
 * state; later values and confirmations raise EntityCountersStateChanged when CounterState reports
 * a change. AECP types are read from the entity map, and every other type is gathered across
 * streams, so for stream errors GetErrorNumber and HasError count streams with an error rather
 * than summing counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Communication.Dto.Counters;

namespace Model.Counters
{
    public class EntityCountersState
    {
        private readonly ulong _entityId;
        /// <summary>
        /// Maps a stream index to its per-type counter state. A stream's entry is created the first
        /// time its counters arrive.
        /// </summary>
        private readonly Dictionary<ushort, Dictionary<ErrorType, CounterState>> _inputStreamsCounters = [];
        private readonly Dictionary<ErrorType, CounterState> _entityCounters = [];

        public event EventHandler<EntityCountersStateChangedEventArgs>? EntityCountersStateChanged;

        public EntityCountersState(ulong entityId)
        {
            _entityId = entityId;
        }

        public void ConfirmErrorState(ErrorType errorType)
        {
            var fireUpdate = false;
            // AECP errors live in the entity map. Any other type is confirmed on every stream that
            // has it, and a single event is raised if any of them changed.
            if (errorType is ErrorType.AecpTimeout or ErrorType.AecpRetry)
            {
                if (_entityCounters.TryGetValue(errorType, out var state))
                {
                    fireUpdate |= state.Confirm();
                }
            }
            else
            {
                foreach (var state in _inputStreamsCounters.Values)
                {
                    if (state.TryGetValue(errorType, out var counter))
                    {
                        fireUpdate |= counter.Confirm();
                    }
                }
            }

            if (fireUpdate)
            {
                EntityCountersStateChanged?.Invoke(this, new EntityCountersStateChangedEventArgs(_entityId, errorType));
            }
        }

        public void EntityCountersChanged(Dictionary<EntityCountersType, ulong> counters)
        {
            foreach (var (type, value) in counters)
            {
                // An EntityCountersType other than AecpTimeout or AecpRetry makes MapType throw
                // NotSupportedException, and counters already handled from the map stay applied.
                UpdateCounterState(_entityCounters, MapType(type), value);
            }
        }

        internal ulong GetErrorNumber(ErrorType errorType)
        {
            if (errorType is ErrorType.AecpTimeout or ErrorType.AecpRetry)
            {
                if (_entityCounters.TryGetValue(errorType, out var aecpState))
                {
                    // Reports the count since the last confirmation. If Current has dropped below
                    // Confirmed, the raw Current is returned instead. For example, with Confirmed
                    // 10, Current 15 gives 5 and Current 3 gives 3.
                    return aecpState.Current >= aecpState.Confirmed
                        ? aecpState.Current - aecpState.Confirmed
                        : aecpState.Current;
                }
                return 0;
            }
            // For stream errors the result is the number of streams flagged by HasError. For
            // example, three streams of which two have late timestamps gives 2.
            return (ulong)_inputStreamsCounters.Values.Sum(state => state.TryGetValue(errorType, out var counter) && counter.HasError ? 1 : 0);
        }

        internal bool HasError(ErrorType errorType)
        {
            if (errorType is ErrorType.AecpTimeout or ErrorType.AecpRetry)
            {
                return _entityCounters.TryGetValue(errorType, out var counter) && counter.HasError;
            }
            return _inputStreamsCounters.Values.Any(state => state.TryGetValue(errorType, out var counter) && counter.HasError);
        }

        internal void InputStreamCountersChanged(ushort streamIndex, Dictionary<InputStreamCountersType, uint> counters)
        {
            if (!_inputStreamsCounters.TryGetValue(streamIndex, out var streamCounters))
            {
                streamCounters = [];
                _inputStreamsCounters[streamIndex] = streamCounters;
            }
            
            foreach (var (type, value) in counters)
            {
                UpdateCounterState(streamCounters, MapType(type), value);
            }
        }

        private void UpdateCounterState(Dictionary<ErrorType, CounterState> countersState, ErrorType type, ulong value)
        {
            var fireUpdate = false;
            // The first value seen for a type becomes its baseline and raises no event. Later
            // values raise the event only when SetCurrent returns true.
            if (!countersState.TryGetValue(type, out var counter))
            {
                counter = new CounterState(value);
                countersState[type] = counter;
            }
            else
            {
                fireUpdate = counter.SetCurrent(value);
            }

            if (fireUpdate)
            {
                EntityCountersStateChanged?.Invoke(this, new EntityCountersStateChangedEventArgs(_entityId, type));
            }
        }

        private ErrorType MapType(EntityCountersType entityType)
        {
            return entityType switch
            {
                EntityCountersType.AecpTimeout => ErrorType.AecpTimeout,
                EntityCountersType.AecpRetry => ErrorType.AecpRetry,
                _ => throw new NotSupportedException($"Unknown type {entityType} to convert to {typeof(ErrorType)}")
            };
        }

        private ErrorType MapType(InputStreamCountersType counterType)
        {
            return counterType switch
            {
                InputStreamCountersType.StreamInterrupted => ErrorType.InputStreamInterrupted,
                InputStreamCountersType.SeqNumMismatch => ErrorType.InputStreamSeqNumMismatch,
                InputStreamCountersType.UnsupportedFormat => ErrorType.InputStreamUnsupportedFormat,
                InputStreamCountersType.LateTimestamp => ErrorType.InputStreamLateTimestamp,
                InputStreamCountersType.EarlyTimestamp => ErrorType.InputStreamEarlyTimestamp,

                _ => throw new NotSupportedException($"Unknown type {counterType} to convert to {typeof(ErrorType)}")
            };
        }
    }
}
