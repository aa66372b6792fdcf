namespace ControllerServiceModel.Datastore;

/// <summary>
/// Reports operations on entities as they start and finish.
/// </summary>
public interface IPendingOperationProvider
{
    /// <summary>Raised when an operation starts (Pending) or ends (Finished).</summary>
    event EventHandler<PendingOperationEvent>? PendingOperationStateChanged;
}
