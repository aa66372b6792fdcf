/*
 * Tracks whether operations are pending; IsProcessingChanged carries the new IsProcessing value as
 * its bool.
 */
namespace Model.Controller;

public interface IPendingOperationService
{
    event EventHandler<bool> IsProcessingChanged;

    bool IsProcessing { get; }
    TimeSpan InProgressSpan { get; }
    int TotalOperationCount { get; }

	Task SimulatePendingOperation(bool isPending);

    void StartListening();
    void StopListening();
}
