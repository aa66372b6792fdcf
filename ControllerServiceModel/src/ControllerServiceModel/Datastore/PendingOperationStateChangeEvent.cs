namespace ControllerServiceModel.Datastore;

/// <summary>
/// The entities with operations pending after a change.
/// </summary>
public record PendingOperationStateChangeEvent(IReadOnlyDictionary<ulong, PendingOperationState> CurrentState);
