using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using NLog;

namespace ControllerService;

/// <summary>
/// Applies configurations read from a saved network state to live entities, one entity after
/// the other in the order they were queued: first the saved configuration index, then the saved
/// sampling rate (without restoring connections), then the saved entity configuration (names,
/// clock source, mappings, connections). An entity is pending from the moment it is queued until
/// its turn is over.
/// </summary>
internal class LoadEntityDataStateMachine
{
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// How often and how long to look for an entity that is not (yet) discovered, or for a
    /// configuration change to show.
    /// </summary>
    private const int _waitTries = 50;
    private const int _waitDelayMs = 100;

    private readonly RedundantAvdeccEntitiesController _controller;
    private readonly object _lock = new();
    private readonly Queue<ulong> _queue = new();
    private readonly Dictionary<ulong, PreloadedEntityData> _pendingData = new();
    private bool _processing;

    /// <summary>
    /// Raised with the entities still pending after each change.
    /// </summary>
    public event EventHandler<PendingOperationStateChangeEvent>? PendingOperationStateChanged;

    /// <summary>
    /// Applies the data through the given controller.
    /// </summary>
    public LoadEntityDataStateMachine(RedundantAvdeccEntitiesController controller)
    {
        _controller = controller;
    }

    /// <summary>
    /// Queues the data for an entity and marks it pending. Data queued again for an entity that
    /// has not had its turn replaces the earlier data.
    /// </summary>
    public void ApplyEntityData(ulong entityId, PreloadedEntityData data)
    {
        lock (_lock)
        {
            if (!_pendingData.ContainsKey(entityId))
                _queue.Enqueue(entityId);
            _pendingData[entityId] = data;
        }

        RaiseStateChanged();
    }

    /// <summary>
    /// Works through the queue in the background, unless that already happens.
    /// </summary>
    public void StartProcessing()
    {
        lock (_lock)
        {
            if (_processing)
                return;
            _processing = true;
        }

        Task.Run(ProcessQueue);
    }

    /// <summary>
    /// Entities queued and not done yet, all pending.
    /// </summary>
    public Dictionary<ulong, PendingOperationState> GetPendingOperationStates()
    {
        lock (_lock)
        {
            return _pendingData.Keys.ToDictionary(id => id, _ => PendingOperationState.Pending);
        }
    }

    /// <summary>
    /// Pending while the entity is queued, otherwise finished.
    /// </summary>
    public PendingOperationState GetPendingOperationState(ulong entityId)
    {
        lock (_lock)
        {
            return _pendingData.ContainsKey(entityId) ? PendingOperationState.Pending : PendingOperationState.Finished;
        }
    }

    private void ProcessQueue()
    {
        while (true)
        {
            ulong entityId;
            PreloadedEntityData data;
            lock (_lock)
            {
                if (_queue.Count == 0)
                {
                    _processing = false;
                    return;
                }
                entityId = _queue.Dequeue();
                data = _pendingData[entityId];
            }

            try
            {
                Apply(entityId, data);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Applying saved configuration to {Utils.EntityIdToHex(entityId)} failed");
            }

            lock (_lock)
            {
                _pendingData.Remove(entityId);
            }
            RaiseStateChanged();
        }
    }

    private void Apply(ulong entityId, PreloadedEntityData data)
    {
        var entity = WaitForEntity(entityId, _ => true);
        if (entity is null)
        {
            _logger.Warn($"Entity {Utils.EntityIdToHex(entityId)} not discovered, saved configuration not applied");
            return;
        }

        var configurationIndex = data.Preview.CurrentConfigurationIndex;
        if (entity.Configurations.TryGetValue(configurationIndex, out var configuration) && !configuration.IsSelected)
        {
            _logger.Info($"Load {Utils.EntityIdToHex(entityId)}: configuration {configurationIndex}");
            _controller.SetConfiguration(entityId, configurationIndex);
            // The entity is enumerated again in the new configuration before it can take the rest.
            WaitForEntity(entityId, e => e.Configurations.TryGetValue(configurationIndex, out var c) && c.IsSelected);
        }

        if (data.Preview.CurrentSamplingRate != 0)
        {
            _logger.Info($"Load {Utils.EntityIdToHex(entityId)}: sampling rate {data.Preview.CurrentSamplingRate}");
            _controller.SetSampligRates(new Dictionary<ulong, uint> { { entityId, data.Preview.CurrentSamplingRate } }, false);
        }

        if (data.EntityConfiguration is not null)
        {
            _logger.Info($"Load {Utils.EntityIdToHex(entityId)}: entity configuration");
            _controller.SetEntityConfiguration(entityId, data.EntityConfiguration);
        }
    }

    /// <summary>
    /// The discovered entity once it meets the condition, or null when it does not in time.
    /// </summary>
    private IAvdeccEntity? WaitForEntity(ulong entityId, Func<IAvdeccEntity, bool> condition)
    {
        IAvdeccEntity? entity = null;
        Utils.WaitUntil(_waitTries, _waitDelayMs, _ =>
        {
            entity = _controller.GetEntity(entityId);
            return entity is not null && condition(entity);
        });

        return entity is not null && condition(entity) ? entity : null;
    }

    private void RaiseStateChanged()
    {
        PendingOperationStateChanged?.Invoke(this, new PendingOperationStateChangeEvent(GetPendingOperationStates()));
    }
}
