using System.Collections.Concurrent;
using Grpc.Core;

namespace ControllerGrpc.grpc;

/// <summary>
/// One subscribed gRPC call: its response stream, its call context and the queue of events still
/// to be written to it, consumed in the order they were posted.
/// </summary>
public class ObserverContext<T>
{
    private readonly ConcurrentQueue<T> _events = new();
    private readonly SemaphoreSlim _available = new(0);

    /// <summary>
    /// Wraps the response stream and the context of one streaming call.
    /// </summary>
    public ObserverContext(IServerStreamWriter<T> stream, ServerCallContext serverCallContext)
    {
        Stream = stream;
        ServerCallContext = serverCallContext;
    }

    /// <summary>
    /// The response stream the events are written to.
    /// </summary>
    public IServerStreamWriter<T> Stream { get; }

    /// <summary>
    /// The context of the call; its cancellation token ends the observation.
    /// </summary>
    public ServerCallContext ServerCallContext { get; }

    /// <summary>
    /// Queues an event for this observer; never blocks.
    /// </summary>
    public void PostEvent(T ev)
    {
        _events.Enqueue(ev);
        _available.Release();
    }

    /// <summary>
    /// Waits for the next queued event. Cancellation ends the wait with a TaskCanceledException.
    /// </summary>
    public async Task<T> ConsumeEvent(CancellationToken token)
    {
        try
        {
            await _available.WaitAsync(token);
        }
        catch (OperationCanceledException ex) when (ex is not TaskCanceledException)
        {
            // The publisher takes only TaskCanceledException as the quiet end of an observation.
            throw new TaskCanceledException(ex.Message, ex, token);
        }
        _events.TryDequeue(out var ev);
        return ev!;
    }
}
