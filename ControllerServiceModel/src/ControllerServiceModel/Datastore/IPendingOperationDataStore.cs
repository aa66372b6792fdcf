namespace ControllerServiceModel.Datastore;

/// <summary>
/// Entities that have operations pending.
/// </summary>
public interface IPendingOperationDataStore
{
    /// <summary>Raised with the new set of pending entities after each change.</summary>
    event EventHandler<PendingOperationStateChangeEvent>? PendingOperationStateChanged;

    /// <summary>Entities with operations pending.</summary>
    Dictionary<ulong, PendingOperationState> GetPendingOperationStates();
}
