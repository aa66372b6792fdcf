/*
 * Fans events of type T out to gRPC server-streaming observers. AddObserver registers an observer
 * and starts a background loop that awaits the observer's next event and writes it to that
 * observer's response stream. NotifyObservers hands one event to every registered observer through
 * Publish, which subclasses may override. A loop ends when either the publisher's own token source
 * or the call's cancellation token fires, and the observer is then removed. Stop cancels every
 * loop at once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using NLog;

namespace ControllerGrpc.grpc;

public class Publisher<T>
{
    private readonly Logger _logger;

    protected readonly SynchronizedCollection<ObserverContext<T>> _observers = new SynchronizedCollection<ObserverContext<T>>();
    private readonly CancellationTokenSource _cts = new CancellationTokenSource();

    public Publisher(string name)
    {
        _logger = LogManager.GetLogger("Publisher " + name);
    }

    public int NumberOfObservers => _observers.Count;

    public Task AddObserver(ObserverContext<T> ctx)
    {
        var peer = ctx.ServerCallContext.Peer;
        _logger.Debug("Observe " + peer);

        _observers.Add(ctx);

        // Linking the tokens means that either Stop or the client ending the call cancels both the
        // wait for the next event and the loop.
        var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(_cts.Token, ctx.ServerCallContext.CancellationToken);

        return Task.Run(
            async () =>
            {
                while (!linkedCts.IsCancellationRequested)
                {
                    try
                    {
                        var ev = await ctx.ConsumeEvent(linkedCts.Token);
                        await ctx.Stream.WriteAsync(ev);
                    }
                    catch (TaskCanceledException)
                    {
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                }

                _logger.Debug($"Observe {peer} is terminated");
                _observers.Remove(ctx);
            },
            linkedCts.Token);
    }

    public virtual void NotifyObservers(T ev)
    {
        // Iterates over a snapshot, so observers that loops add or remove during the fan-out do
        // not disturb the enumeration.
        foreach (var observer in new List<ObserverContext<T>>(_observers))
        {
            Publish(new PublishEvent<T>(observer, ev));
        }
    }

    public virtual void Publish(PublishEvent<T> ev)
    {
        ev.observerContext.PostEvent(ev.@event);
    }

    public void Stop()
    {
        _cts.Cancel();
        _cts.Dispose();
        _observers.Clear();
    }
}

public class PublishEvent<T>
{
    public PublishEvent(ObserverContext<T> ctx, T ev)
    {
        observerContext = ctx;
        @event = ev;
    }

    public ObserverContext<T> observerContext { get; }

    public T @event { get; }
}
