using Communication.Interfaces;

namespace EndToEnd.Tests;

/// <summary>
/// Records the events one adapter receives from the service and waits for the one a test expects.
/// </summary>
public sealed class ServiceFeed<T> where T : EventArgs
{
    private static readonly TimeSpan _timeout = TimeSpan.FromSeconds(10);
    private readonly List<T> _events = [];
    private TaskCompletionSource _added = new(TaskCreationOptions.RunContinuationsAsynchronously);

    /// <summary>Records the adapter's events and starts it listening.</summary>
    public ServiceFeed(IBaseAdapter<T> adapter)
    {
        adapter.EventReceived += (_, e) =>
        {
            TaskCompletionSource added;
            lock (_events)
            {
                _events.Add(e);
                added = _added;
                _added = new(TaskCreationOptions.RunContinuationsAsynchronously);
            }
            added.SetResult();
        };
        adapter.StartListening();
    }

    /// <summary>Number of events received so far.</summary>
    public int Count { get { lock (_events) return _events.Count; } }

    /// <summary>
    /// The first event from position <paramref name="from"/> on that matches, waiting for it up to
    /// ten seconds.
    /// </summary>
    public async Task<T> WaitFor(Func<T, bool> match, int from = 0)
    {
        var index = await IndexOf(match, from);
        lock (_events) return _events[index];
    }

    /// <summary>
    /// Position of the first event from <paramref name="from"/> on that matches, waiting for it up
    /// to ten seconds.
    /// </summary>
    public async Task<int> IndexOf(Func<T, bool> match, int from = 0)
    {
        var deadline = DateTime.UtcNow + _timeout;
        while (true)
        {
            Task added;
            lock (_events)
            {
                var index = _events.FindIndex(from, match.Invoke);
                if (index >= 0) return index;
                added = _added.Task;
            }
            var left = deadline - DateTime.UtcNow;
            if (left <= TimeSpan.Zero || await Task.WhenAny(added, Task.Delay(left)) != added)
                throw new TimeoutException($"No matching {typeof(T).Name} among {Count} received");
        }
    }
}
