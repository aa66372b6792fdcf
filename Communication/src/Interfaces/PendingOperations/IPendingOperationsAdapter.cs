using Communication.Interfaces;

namespace Communication.Interfaces.PendingOperations;

/// <summary>
/// The set of entities with operations in progress.
/// </summary>
public interface IPendingOperationsAdapter : IBaseAdapter<PendingOperationReceivedEventArgs>
{
    /// <summary>Makes the service report a pending operation, or stop reporting it.</summary>
    Task SimulatePendingOperations(bool isPending);
}
