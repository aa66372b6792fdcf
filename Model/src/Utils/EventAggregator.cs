using NLog;

namespace Model.Utils;

/// <summary>
/// Collects events over a short window and raises them as one batch, in arrival order. Batches are
/// raised one after another, never overlapping; events consumed while a batch is being handled go
/// into the next one. An exception thrown by a handler is logged and does not stop later batches.
/// </summary>
public class EventAggregator<T>
{
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    private static readonly TimeSpan _window = TimeSpan.FromMilliseconds(100);

    private readonly object _lock = new();
    private List<T> _pending = new();
    private bool _isBatchScheduled;

    /// <summary>
    /// Raised with each batch of consumed events.
    /// </summary>
    public event EventHandler<AggregatedEventArgs<T>>? Aggregated;

    /// <summary>
    /// Adds the event to the current batch; the first event of a batch starts its window.
    /// </summary>
    public void Consume(T item)
    {
        lock (_lock)
        {
            _pending.Add(item);
            if (_isBatchScheduled)
            {
                return;
            }

            _isBatchScheduled = true;
        }

        _ = RaiseBatchAfterWindow();
    }

    private async Task RaiseBatchAfterWindow()
    {
        await Task.Delay(_window).ConfigureAwait(false);

        List<T> batch;
        lock (_lock)
        {
            batch = _pending;
            _pending = new List<T>();
        }

        try
        {
            Aggregated?.Invoke(this, new AggregatedEventArgs<T>(batch));
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Handling a batch of {Count} events failed", batch.Count);
        }

        // The next batch is scheduled only now, so batches never overlap.
        lock (_lock)
        {
            _isBatchScheduled = _pending.Count > 0;
            if (!_isBatchScheduled)
            {
                return;
            }
        }

        _ = RaiseBatchAfterWindow();
    }
}
