/*
 * Turns a gRPC server stream into events and wraps client calls so gRPC failures surface as
 * communication exceptions. StartListening creates a cancellation source, asks the subclass for
 * the stream and reads it on a background task. Each message goes to HandleEvent, which can raise
 * EventReceived through OnEventReceived. StopListening cancels and clears that source, which ends
 * the read loop. SafeClientCall runs a call and translates RpcException status codes into domain
 * exceptions.
 */
using System.Diagnostics;
using Communication.Exceptions;
using Communication.Interfaces;
using Google.Protobuf;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;

namespace GrpcAdapters;

public abstract class GrpcBaseAdapter<TLoopEvent, TEventArgs> : IBaseAdapter<TEventArgs>
    where TLoopEvent : IMessage
    where TEventArgs : EventArgs
{
    private static readonly string _defaultMethodName = "_methodName_";
    private CancellationTokenSource? _cts;
    protected abstract Grpc.Core.AsyncServerStreamingCall<TLoopEvent> CreateEventStream(CancellationToken token);
    protected abstract void HandleEvent(TLoopEvent currentEvent);

    public event EventHandler<TEventArgs>? EventReceived;

    /// <summary>
    /// Builds a new options object on each access. Idle pooled connections are never closed,
    /// keep-alive pings go out after 60 seconds without traffic and fail after 30 seconds, and
    /// extra HTTP/2 connections open when one reaches its stream limit.
    /// </summary>
    protected static GrpcChannelOptions CommonGrpcChannelOptions =>
        new GrpcChannelOptions
        {
            HttpHandler = new SocketsHttpHandler
            {
                PooledConnectionIdleTimeout = Timeout.InfiniteTimeSpan,
                KeepAlivePingDelay          = TimeSpan.FromSeconds(60),
                KeepAlivePingTimeout        = TimeSpan.FromSeconds(30),
                EnableMultipleHttp2Connections = true
            }
        };

    public void StartListening()
    {
        _cts = new CancellationTokenSource();
        RunEventLoop(CreateEventStream(_cts.Token));
    }

    public void StopListening()
    {
        _cts?.Cancel();
        _cts?.Dispose();
        _cts = null;
    }
    
    protected Task SafeClientCall(Func<Task> call)
    {
        // Frame 1 is the method that called this overload; when it can't be resolved the default
        // name is used.
        string methodName = new StackTrace().GetFrame(1)?.GetMethod()?.Name ??
                            _defaultMethodName;
        
        return SafeClientCall(call, methodName);
    }

    protected async Task SafeClientCall(Func<Task> call, string methodName)
    {
        try
        {
            await call();
        }
        catch (Grpc.Core.RpcException rpcException) when (rpcException.StatusCode  == Grpc.Core.StatusCode.Aborted)
        {
            var abortedDetails = rpcException.GetRpcStatus()?.GetDetail<AbortedDetails>();
            
            throw abortedDetails?.Reason switch
            {
                AbortedReason.Locked => new EntityLockedException(abortedDetails.EntityId, rpcException.Status.Detail),
                AbortedReason.NotDiscovered => new
                    EntityNotDiscoveredException(abortedDetails.EntityId,
                        rpcException.Status.Detail),
                _ => new CommunicationException(rpcException.Message, rpcException)
            };
        }
        catch (Grpc.Core.RpcException rpc) when (rpc.StatusCode == Grpc.Core.StatusCode.InvalidArgument)
        {
            //ignore invalid argument exceptions
        }
        catch (Grpc.Core.RpcException rpcException)
        {
            throw new CommunicationException(rpcException.Message, rpcException);
        }
    }

    private void RunEventLoop(Grpc.Core.AsyncServerStreamingCall<TLoopEvent> stream)
    {
        Task.Run(async () =>
        {
            // Stops when cancellation is requested or StopListening has cleared the source.
            while (_cts?.IsCancellationRequested == false)
            {
                var hasNext = await stream.ResponseStream.MoveNext(_cts.Token);
                // False means the server ended the stream.
                if (!hasNext) break;

                HandleEvent(stream.ResponseStream.Current!);
            }
        });
    }
    
    protected virtual void OnEventReceived(TEventArgs eventArgs)
    {
        EventReceived?.Invoke(this, eventArgs);
    }
}
