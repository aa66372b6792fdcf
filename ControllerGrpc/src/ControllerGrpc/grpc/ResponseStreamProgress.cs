using Grpc.Core;

namespace ControllerGrpc.grpc;

/// <summary>
/// Writes each progress report to a server stream as one message. Reports are written one after the
/// other in the order they are made, as a stream takes only one write at a time; reports made after
/// the call is cancelled are dropped.
/// </summary>
internal sealed class ResponseStreamProgress<TData, TMessage> : IProgress<TData>
{
    private readonly IServerStreamWriter<TMessage> _stream;
    private readonly Func<TData, TMessage> _toMessage;
    private readonly CancellationToken _cancellationToken;
    private readonly object _lock = new();
    private Task _written = Task.CompletedTask;

    /// <summary>
    /// Reports become messages through <paramref name="toMessage"/>.
    /// </summary>
    public ResponseStreamProgress(IServerStreamWriter<TMessage> stream, Func<TData, TMessage> toMessage, CancellationToken cancellationToken)
    {
        _stream = stream;
        _toMessage = toMessage;
        _cancellationToken = cancellationToken;
    }

    /// <summary>
    /// Ends when every report made so far is written.
    /// </summary>
    public Task Written
    {
        get { lock (_lock) return _written; }
    }

    /// <summary>
    /// Queues the report's message behind the ones reported before it.
    /// </summary>
    public void Report(TData value)
    {
        lock (_lock)
        {
            _written = _written.ContinueWith(_ => Write(value), TaskScheduler.Default).Unwrap();
        }
    }

    private async Task Write(TData value)
    {
        if (_cancellationToken.IsCancellationRequested)
        {
            return;
        }

        try
        {
            await _stream.WriteAsync(_toMessage(value));
        }
        catch (InvalidOperationException)
        {
            //ignore write after completed call
        }
    }
}
