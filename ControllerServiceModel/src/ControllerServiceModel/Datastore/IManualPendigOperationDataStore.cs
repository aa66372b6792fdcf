namespace ControllerServiceModel.Datastore;

/// <summary>
/// Lets a client simulate a pending operation.
/// </summary>
public interface IManualPendigOperationDataStore
{
    /// <summary>While true, a simulated operation is pending.</summary>
    bool IsPending { get; set; }
}
