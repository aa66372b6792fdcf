namespace Communication.Interfaces.PendingOperations;

/// <summary>
/// The full current set of entities with operations in progress; empty when none is.
/// </summary>
public class PendingOperationReceivedEventArgs(List<ulong> entityIds) : EventArgs
{
    /// <summary>Ids of the entities with pending operations.</summary>
    public List<ulong> EntityIds { get; } = entityIds;
}
