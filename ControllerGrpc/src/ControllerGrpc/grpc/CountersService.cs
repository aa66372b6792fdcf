/*
 * Streams AVDECC counter values to gRPC clients. Entity counters and per-stream input counters
 * each have their own server-streaming call and their own publisher. A new observer is registered
 * with its publisher first and then receives a snapshot built from the counters data store. After
 * that, change events raised by the data store are converted and pushed through the same
 * publisher. Both paths go through FillValues, which turns data-store counter types into gRPC keys
 * via mapType and drops any event left with no values. Stop detaches the data-store handlers and
 * stops both publishers.
 */
using Grpc.Core;
using static MilanController.GRPC.Counters;
using EntityCounterValue = MilanController.GRPC.EntityCounterValue;
using MilanController.GRPC;
using ControllerServiceModel.Datastore;
using InputStreamCounterValue = MilanController.GRPC.InputStreamCounterValue;
using ControllerServiceModel.Datastore.Model;
using NLog;

namespace ControllerGrpc.grpc;

/// <summary>
/// Implements the generated Counters base together with the IGrpcService contract that GrpcServer
/// uses to bind the service, stop it and ask whether it has observers.
/// </summary>
public class CountersService : CountersBase, IGrpcService
{
    private readonly IAvdeccCountersDataStore _countersDataStore;
    private readonly Publisher<InputStreamCountersChangedEvent> _inputStreamPublisher;
    private readonly Publisher<EntityCountersChangedEvent> _entityPublisher;

    public ServerServiceDefinition ServerServiceDefinition => BindService(this);
    
    private readonly Logger _logger = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// This set is consulted twice: a change notification is dropped when every changed type is in
    /// the set, and FillValues leaves these types out of every input-stream event, so they never
    /// reach mapType.
    /// </summary>
    private readonly HashSet<StreamInputCountersType> _ignoredStreamInputCountersType = new()
    {
        // Ignore bind as this is not a controller relevant counter
        StreamInputCountersType.ND_StreamInputCountersType_StreamBindLost,
        // Ignore inconsistency as this will just lead to unnecessary noise in the UI
        StreamInputCountersType.ND_StreamInputCountersType_MediaReset,
        StreamInputCountersType.ND_StreamInputCountersType_TimestampUncertain
    };

    /// <summary>
    /// The data-store events are subscribed in the constructor, so changes are converted and
    /// published from construction until Stop; the publishers are created first because the
    /// handlers use them.
    /// </summary>
    public CountersService(IAvdeccCountersDataStore countersDataStore)
    {
        _countersDataStore = countersDataStore;
        _inputStreamPublisher = new Publisher<InputStreamCountersChangedEvent>("inputStreamCounters publisher");
        _entityPublisher = new Publisher<EntityCountersChangedEvent>("entityCounters publisher");
        
        _countersDataStore.InputStreamCountersChanged += OnInputStreamCountersChanged;
        _countersDataStore.EntityCountersChanged += OnEntityCountersChanged;
    }
    
    public override Task ObserveInputStreamCounters(InputStreamCountersSubscription request, IServerStreamWriter<InputStreamCountersChangedEvent> responseStream, ServerCallContext context)
    {
        var observer = new ObserverContext<InputStreamCountersChangedEvent>(responseStream, context);
        // The task from AddObserver is what this call returns, so the server stream stays open
        // until that task completes; registering before the snapshot is sent means a change
        // arriving meanwhile still reaches this client.
        var task = _inputStreamPublisher.AddObserver(observer);

        PostInitialObserveInputStreamCounters(observer);
        return task;
    }

    private void OnInputStreamCountersChanged(object? sender, InputStreamCountersChangedEventArgs e)
    {
        // Only the changed types decide whether to publish, but the event then carries every
        // non-ignored counter in e.Counters; for example, ChangedCounters {MediaReset} sends
        // nothing, while ChangedCounters {LateTimestamp} sends LateTimestamp together with the
        // other mappable counters.
        if (e.ChangedCounters.Any(counterType => !_ignoredStreamInputCountersType.Contains(counterType)))
        {
            var eventObj = BuildInputStreamCountersEvent(e);
            // Unlike the snapshot Publish calls, NotifyObservers gets no observer context; a null
            // event, meaning no mappable values, is not sent.
            if (eventObj != null) _inputStreamPublisher.NotifyObservers(eventObj);
        }
    }
    
    public override Task ObserveEntityCounters(EntityCountersSubscription request, IServerStreamWriter<EntityCountersChangedEvent> responseStream, ServerCallContext context)
    {
        var observer = new ObserverContext<EntityCountersChangedEvent>(responseStream, context);
        var task = _entityPublisher.AddObserver(observer);

        PostInitialObserveEntityCounters(observer);
        return task;
    }


    /// <summary>
    /// Entity changes are not filtered by type; an event is sent whenever at least one counter maps
    /// to a key.
    /// </summary>
    private void OnEntityCountersChanged(object? sender, EntityCountersChangedEventArgs e)
    {
        var eventObj = BuildEntityCountersEvent(e);
        if (eventObj != null) _entityPublisher.NotifyObservers(eventObj);
    }

    /// <summary>
    /// Returns null rather than an empty event, so observers never receive an entity event without
    /// counter values.
    /// </summary>
    private EntityCountersChangedEvent? BuildEntityCountersEvent(EntityCountersChangedEventArgs e)
    {
        var eventObject = new EntityCountersChangedEvent { EntityId = e.EntityId };

        if (FillValues(eventObject, e.Counters))
        {
            return eventObject;
        }

        return null;
    }
    
    private InputStreamCountersChangedEvent? BuildInputStreamCountersEvent(InputStreamCountersChangedEventArgs e)
    {
        var eventObject = new InputStreamCountersChangedEvent{ EntityId = e.EntityId, StreamIndex = e.StreamIndex};
            
        if (FillValues(eventObject, e.Counters))
        {
            return eventObject;
        }

        return null;
    }
    
    /// <summary>
    /// Each counter is mapped to a gRPC key; a type that mapType does not know throws
    /// ArgumentOutOfRangeException, which is logged as a warning and skips only that counter, and
    /// the result tells whether any value was added.
    /// </summary>
    private bool FillValues(EntityCountersChangedEvent eventObj, Dictionary<EntityCountersType, ulong> counters)
    {
        foreach (var (type, value) in counters)
        {
            try
            {
                eventObj.CounterValues.Add(new EntityCounterValue { Key = mapType(type), Value = value });
            }
            catch (ArgumentOutOfRangeException e)
            {
                _logger.Warn(e);
            }
        }

        return eventObj.CounterValues.Count > 0;
    }

    /// <summary>
    /// Ignored types are removed before mapping, so they never cause the unknown-type warning; for
    /// example, {LateTimestamp: 3, MediaReset: 1, StreamBindLost: 2} yields one value,
    /// LateTimestamp = 3, and returns true.
    /// </summary>
    private bool FillValues(InputStreamCountersChangedEvent eventObj, Dictionary<StreamInputCountersType, uint> counters)
    {
        foreach (var (type, value) in counters.Where(kvp => !_ignoredStreamInputCountersType.Contains(kvp.Key)))
        {
            try
            {
                eventObj.CounterValues.Add(new InputStreamCounterValue{ Key = mapType(type), Value = value });
            }
            catch (ArgumentOutOfRangeException e)
            {
                _logger.Warn(e);
            }
        }

        return eventObj.CounterValues.Count > 0;
    }
  

    /// <summary>
    /// Sends the current counters of every known entity, each wrapped in a PublishEvent paired with
    /// the new observer's context; entities whose counters yield no mapped values are skipped.
    /// </summary>
    private void PostInitialObserveEntityCounters(ObserverContext<EntityCountersChangedEvent> ctx)
    {
        foreach (var entityId in _countersDataStore.GetEntityIds())
        {
            var eventObj = new EntityCountersChangedEvent() { EntityId = entityId };

            if (FillValues(eventObj, _countersDataStore.GetEntityCounters(entityId)))
            {
                _entityPublisher.Publish(new PublishEvent<EntityCountersChangedEvent>(ctx, eventObj));
            }
        }
    }

    /// <summary>
    /// Walks every entity and each of its input streams, sending one event per stream that has at
    /// least one mappable, non-ignored counter.
    /// </summary>
    private void PostInitialObserveInputStreamCounters(ObserverContext<InputStreamCountersChangedEvent> ctx)
    {
        foreach (var entityId in _countersDataStore.GetEntityIds())
        {
            foreach (var (streamIndex, counters) in _countersDataStore.GetInputStreamCountersForEntity(entityId))
            {
                var eventObj = new InputStreamCountersChangedEvent
                {
                    EntityId = entityId,
                    StreamIndex = streamIndex
                };
                if (FillValues(eventObj, counters))
                {
                    _inputStreamPublisher.Publish(new PublishEvent<InputStreamCountersChangedEvent>(ctx, eventObj));
                }
            }
        }
    }

    /// <summary>
    /// Only five stream counter types have a key; every other value throws, and FillValues catches
    /// that and skips the counter.
    /// </summary>
    private InputStreamCounterKey mapType(StreamInputCountersType type)
    {
        switch (type)
        {
            case StreamInputCountersType.ND_StreamInputCountersType_StreamInterrupted:
                return InputStreamCounterKey.StreamInterrupted;
            case StreamInputCountersType.ND_StreamInputCountersType_SeqNumMismatch:
                return InputStreamCounterKey.SeqNumMismatch;
            case StreamInputCountersType.ND_StreamInputCountersType_UnsupportedFormat:
                return InputStreamCounterKey.UnsupportedFormat;
            case StreamInputCountersType.ND_StreamInputCountersType_LateTimestamp:
                return InputStreamCounterKey.LateTimestamp;
            case StreamInputCountersType.ND_StreamInputCountersType_EarlyTimestamp:
                return InputStreamCounterKey.EarlyTimestamp;
        }
        
        throw new ArgumentOutOfRangeException(nameof(type), $"Unknown type {type} to map");
    }
    
    /// <summary>
    /// Only the AECP timeout and retry counters have a key; any other entity counter type throws
    /// and is skipped by FillValues.
    /// </summary>
    private EntityCounterKey mapType(EntityCountersType type)
    {
        switch (type)
        {
            case EntityCountersType.ENTITY_COUNTERS_TYPE_AECP_TIMEOUT:
                return EntityCounterKey.AecpTimeout;
            case EntityCountersType.ENTITY_COUNTERS_TYPE_AECP_RETRY:
                return EntityCounterKey.AecpRetry;
        }
            
        throw new ArgumentOutOfRangeException(nameof(type), $"Unknown type {type} to map");
    }

    /// <summary>
    /// Each data-store handler is detached before its publisher is stopped, so later data-store
    /// changes no longer reach a stopped publisher through this service.
    /// </summary>
    public void Stop()
    {
        _countersDataStore.InputStreamCountersChanged -= OnInputStreamCountersChanged;
        _inputStreamPublisher.Stop();
        _countersDataStore.EntityCountersChanged -= OnEntityCountersChanged;
        _entityPublisher.Stop();
    }

    /// <summary>
    /// True while either publisher has at least one observer; GrpcServer combines this across all
    /// its services.
    /// </summary>
    public bool HasAnyObserver()
    {
        return _inputStreamPublisher.NumberOfObservers + _entityPublisher.NumberOfObservers > 0;
    }
}
