namespace ControllerServiceModel.Datastore;

/// <summary>
/// State of an operation on an entity.
/// </summary>
public enum PendingOperationState
{
    /// <summary>Running or waiting to run.</summary>
    Pending,
    /// <summary>Done.</summary>
    Finished,
}
