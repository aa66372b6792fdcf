using ControllerServiceModel.Datastore;

namespace ControllerService.Datastore;

/// <summary>
/// Tracks the operations running on each entity, as a provider reports them. An entity is
/// pending while at least one of its operations runs; each time an entity becomes pending or
/// idle, the new set of pending entities is raised.
/// </summary>
public class PendingOperationsDataStore : IPendingOperationDataStore
{
    private readonly object _lock = new();

    /// <summary>
    /// Names of the running operations per entity; the same name may run more than once.
    /// </summary>
    private readonly Dictionary<ulong, List<string>> _runningOperations = new();

    /// <inheritdoc/>
    public event EventHandler<PendingOperationStateChangeEvent>? PendingOperationStateChanged;

    /// <summary>
    /// Follows the operations the provider reports.
    /// </summary>
    public PendingOperationsDataStore(IPendingOperationProvider provider)
    {
        provider.PendingOperationStateChanged += OnPendingOperationStateChanged;
    }

    /// <inheritdoc/>
    public Dictionary<ulong, PendingOperationState> GetPendingOperationStates()
    {
        lock (_lock)
        {
            return _runningOperations.Keys.ToDictionary(id => id, _ => PendingOperationState.Pending);
        }
    }

    private void OnPendingOperationStateChanged(object? sender, PendingOperationEvent e)
    {
        Dictionary<ulong, PendingOperationState>? snapshot = null;
        lock (_lock)
        {
            if (e.State == PendingOperationState.Pending)
            {
                if (!_runningOperations.TryGetValue(e.EntityId, out var operations))
                {
                    operations = new List<string>();
                    _runningOperations[e.EntityId] = operations;
                    snapshot = GetPendingOperationStates();
                }
                operations.Add(e.OperationName);
            }
            else if (_runningOperations.TryGetValue(e.EntityId, out var operations)
                     && operations.Remove(e.OperationName)
                     && operations.Count == 0)
            {
                _runningOperations.Remove(e.EntityId);
                snapshot = GetPendingOperationStates();
            }
        }

        // Raised outside the lock so handlers may query this store from any thread.
        if (snapshot is not null)
            PendingOperationStateChanged?.Invoke(this, new PendingOperationStateChangeEvent(snapshot));
    }
}
