/*
 * Aggregates error counters for all entities. It keeps one EntityCountersState per entity id, plus
 * a set of entity ids for each error type currently showing that error. Counter events from the
 * input-stream and entity adapters reach the per-entity states only between StartListening and
 * StopListening. State changes come back through EntityCounterStateChanged, which updates the
 * error sets and raises ErrorForEntityChanged. Queries and ConfirmError create an empty state for
 * an unknown entity on first use. When the controller reports removed devices, their state is
 * dropped and an event is raised for each error type they were listed under.
 */
using System.Collections.Concurrent;
using Communication.Interfaces.Counters;
using System;
using System.Collections.Generic;
using System.Linq;
using Model.Controller;

namespace Model.Counters
{
    public class ErrorCountersService : IErrorCountersService
    {
        private readonly IInputStreamCountersAdapter _inputStreamCountersAdapter;
        private readonly IEntityCountersAdapter _entityCountersAdapter;
        /// <summary>
        /// Filled by SetEntityWithError and emptied by RemoveErrorForEntity. Apart from that it is
        /// read only when devices are removed.
        /// </summary>
        private readonly ConcurrentDictionary<ErrorType, HashSet<ulong>> _entitiesWithError = new();
        private readonly ConcurrentDictionary<ulong, EntityCountersState> _entitiesCounterState = new();

        public event EventHandler<ErrorForEntityChangedEventArgs>? ErrorForEntityChanged;

        public ErrorCountersService(IControllerService controllerService, IInputStreamCountersAdapter inputStreamCountersAdapter, IEntityCountersAdapter entityCountersAdapter)
        {
            _inputStreamCountersAdapter = inputStreamCountersAdapter;
            _entityCountersAdapter = entityCountersAdapter;

            controllerService.DeviceCollectionChanged += (_, e) =>
            {
                foreach (var entityId in e.RemovedDevices.Select(d => d.EntityId))
                {
                    _entitiesCounterState.TryRemove(entityId, out var _);
                    // Only error types whose set actually held the removed entity produce an
                    // event.
                    foreach (var (errorType, entities) in _entitiesWithError)
                    {
                        if (RemoveErrorForEntity(entityId, errorType))
                        {
                            ErrorForEntityChanged?.Invoke(this, new ErrorForEntityChangedEventArgs(entityId, errorType));
                        }
                    }
                }
            };
        }

        public ulong GetErrorCounterForEntity(ulong entityId, ErrorType errorType)
        {
            var state = GetCounterState(entityId);
            return state.GetErrorNumber(errorType);
        }

        public int GetNumberOfEntitiesWithError(ErrorType errorType)
        {
            // Counts entities for which HasError is true, working from the per-entity states
            // rather than from _entitiesWithError.
            return _entitiesCounterState.Values.Sum(cs => cs.HasError(errorType) ? 1 : 0);
        }

        public void ConfirmError(ulong entityId, ErrorType errorType)
        {
            var state = GetCounterState(entityId);
            state.ConfirmErrorState(errorType);
        }

        private void InputStreamCountersEventReceived(object? sender, InputStreamCountersReceivedEventArgs e)
        {
            var state = GetCounterState(e.EntityId);
            state.InputStreamCountersChanged(e.StreamIndex, e.Counters);
        }

        private void EntityCountersEventReceived(object? sender, EntityCountersReceivedEventArgs e)
        {
            var state = GetCounterState(e.EntityId);
            state.EntityCountersChanged(e.Counters);
        }

        private EntityCountersState GetCounterState(ulong entityId)
        {
            // A new state is subscribed to its change event before it is stored, so its changes
            // are routed back to this service.
            if (!_entitiesCounterState.TryGetValue(entityId, out var state))
            {
                state = new EntityCountersState(entityId);
                state.EntityCountersStateChanged += EntityCounterStateChanged;
                _entitiesCounterState[entityId] = state;
            }

            return state;
        }

        private void EntityCounterStateChanged(object? sender, EntityCountersStateChangedEventArgs e)
        {
            if (sender is EntityCountersState countersState)
            {
                if (countersState.HasError(e.ErrorType))
                {
                    SetEntityWithError(e.EntityId, e.ErrorType);
                }
                else
                {
                    RemoveErrorForEntity(e.EntityId, e.ErrorType);
                }
            }

            // The event is raised on every state change, even when the entity's membership in the
            // error set did not change.
            ErrorForEntityChanged?.Invoke(this, new ErrorForEntityChangedEventArgs(e.EntityId, e.ErrorType));
        }

        private bool RemoveErrorForEntity(ulong entityId, ErrorType errorType)
        {
            return _entitiesWithError.TryGetValue(errorType, out var entities) && entities.Remove(entityId);
        }

        private void SetEntityWithError(ulong entityId, ErrorType type)
        {
            if (!_entitiesWithError.TryGetValue(type, out var entities))
            {
                entities = [];
                _entitiesWithError[type] = entities;
            }
            entities.Add(entityId);
        }

        public void StartListening()
        {
            // Handlers are attached before the adapters start, so early events are not lost.
            // StopListening reverses this: it stops the adapters first and then detaches.
            _inputStreamCountersAdapter.EventReceived += InputStreamCountersEventReceived;
            _entityCountersAdapter.EventReceived += EntityCountersEventReceived;
            _inputStreamCountersAdapter.StartListening();
            _entityCountersAdapter.StartListening();
        }

        public void StopListening()
        {
            _inputStreamCountersAdapter.StopListening();
            _entityCountersAdapter.StopListening();
            _inputStreamCountersAdapter.EventReceived -= InputStreamCountersEventReceived;
            _entityCountersAdapter.EventReceived -= EntityCountersEventReceived;
        }
    }
}
