namespace ControllerServiceModel.Datastore;

/// <summary>
/// An operation on an entity that started or finished.
/// </summary>
public record PendingOperationEvent(ulong EntityId, string OperationName, PendingOperationState State);
