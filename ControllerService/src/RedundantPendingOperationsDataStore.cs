using ControllerServiceModel.Datastore;

namespace ControllerService;

/// <summary>
/// Entities with pending operations on the primary or the secondary controller, or with a
/// pending configuration load, seen as one set. A simulated pending operation can be added for
/// clients to test with.
/// </summary>
internal class RedundantPendingOperationsDataStore : IPendingOperationDataStore, IManualPendigOperationDataStore
{
    /// <summary>
    /// Entity id under which the simulated pending operation is listed.
    /// </summary>
    private const ulong _simulatedEntityId = 0;

    private readonly IPendingOperationDataStore[] _dataStores;
    private readonly RedundantAvdeccEntitiesController _controller;
    private bool _isPending;

    /// <inheritdoc/>
    public event EventHandler<PendingOperationStateChangeEvent>? PendingOperationStateChanged;

    /// <summary>
    /// Takes the stores of the primary and the secondary controller, and the controller whose
    /// configuration loads are pending too.
    /// </summary>
    public RedundantPendingOperationsDataStore(IPendingOperationDataStore primary, IPendingOperationDataStore secondary,
        RedundantAvdeccEntitiesController controller)
    {
        _dataStores = [primary, secondary];
        _controller = controller;
        foreach (var dataStore in _dataStores)
            dataStore.PendingOperationStateChanged += OnPendingOperationStateChanged;
        _controller.PendingOperationStateChanged += OnPendingOperationStateChanged;
    }

    /// <summary>
    /// While true, entity id 0 is listed as pending. Each change raises the new set.
    /// </summary>
    public bool IsPending
    {
        get => _isPending;
        set
        {
            if (_isPending == value)
                return;

            _isPending = value;
            RaiseStateChanged();
        }
    }

    /// <summary>
    /// Replaces the store of one controller (0 primary, 1 secondary) and raises the new set.
    /// </summary>
    internal void SetPendingOperationsDataStore(int index, IPendingOperationDataStore dataStore)
    {
        _dataStores[index].PendingOperationStateChanged -= OnPendingOperationStateChanged;
        _dataStores[index] = dataStore;
        dataStore.PendingOperationStateChanged += OnPendingOperationStateChanged;
        RaiseStateChanged();
    }

    /// <summary>
    /// Union of the pending entities of both controllers, the configuration loads and the
    /// simulated operation.
    /// </summary>
    public Dictionary<ulong, PendingOperationState> GetPendingOperationStates()
    {
        var states = new Dictionary<ulong, PendingOperationState>();
        foreach (var source in _dataStores.Select(s => s.GetPendingOperationStates()).Append(_controller.GetPendingOperationStates()))
        {
            foreach (var (entityId, state) in source)
            {
                if (state == PendingOperationState.Pending)
                    states[entityId] = state;
            }
        }

        if (_isPending)
            states[_simulatedEntityId] = PendingOperationState.Pending;

        return states;
    }

    private void OnPendingOperationStateChanged(object? sender, PendingOperationStateChangeEvent e)
    {
        RaiseStateChanged();
    }

    private void RaiseStateChanged()
    {
        PendingOperationStateChanged?.Invoke(this, new PendingOperationStateChangeEvent(GetPendingOperationStates()));
    }
}
