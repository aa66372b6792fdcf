using System.Diagnostics;
using Communication.Interfaces.PendingOperations;

namespace Model.Controller;

/// <summary>
/// Follows the set of entities with operations in progress, as reported by the adapter. Each report
/// carries the whole current set, so the last one replaces the previous state.
/// </summary>
public class PendingOperationService : IPendingOperationService
{
    private readonly IPendingOperationsAdapter _pendingOperationsAdapter;
    private long _processingStartTimestamp;

    public PendingOperationService(IPendingOperationsAdapter pendingOperationsAdapter)
    {
        _pendingOperationsAdapter = pendingOperationsAdapter;
    }

    /// <summary>
    /// Raised only when IsProcessing flips, from the adapter's thread.
    /// </summary>
    public event EventHandler<bool> IsProcessingChanged;

    /// <summary>
    /// True while the last reported set is non-empty.
    /// </summary>
    public bool IsProcessing => TotalOperationCount > 0;

    /// <summary>
    /// Time since IsProcessing became true; zero while idle.
    /// </summary>
    public TimeSpan InProgressSpan => IsProcessing ? Stopwatch.GetElapsedTime(_processingStartTimestamp) : TimeSpan.Zero;

    /// <summary>
    /// Size of the last reported set.
    /// </summary>
    public int TotalOperationCount { get; private set; }

    /// <inheritdoc/>
    public Task SimulatePendingOperation(bool isPending) => _pendingOperationsAdapter.SimulatePendingOperations(isPending);

    public void StartListening()
    {
        // Subscribe before starting so that no event raised as listening begins is missed.
        _pendingOperationsAdapter.EventReceived += PendingOperationsEventReceived;
        _pendingOperationsAdapter.StartListening();
    }

    public void StopListening()
    {
        _pendingOperationsAdapter.StopListening();
        _pendingOperationsAdapter.EventReceived -= PendingOperationsEventReceived;
    }

    private void PendingOperationsEventReceived(object? sender, PendingOperationReceivedEventArgs e)
    {
        var wasProcessing = IsProcessing;
        TotalOperationCount = e.EntityIds.Count;
        if (IsProcessing == wasProcessing)
        {
            return;
        }

        if (IsProcessing)
        {
            _processingStartTimestamp = Stopwatch.GetTimestamp();
        }

        IsProcessingChanged?.Invoke(this, IsProcessing);
    }
}
