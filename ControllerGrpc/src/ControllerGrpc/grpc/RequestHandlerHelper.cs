/*
 * Wraps gRPC handler bodies so that any exception is logged and rethrown as an RpcException whose
 * status code tells the client what went wrong. Both HandleRequestSafe overloads share
 * MapToRpcException. The async overload also catches exceptions thrown synchronously before the
 * task is returned, because the invocation sits inside the try.
 */
using System;
using System.Threading.Tasks;
using ControllerServiceModel;
using ControllerServiceModel.Exceptions;
using Google.Protobuf.WellKnownTypes;
using Google.Rpc;
using Grpc.Core;
using MilanController.GRPC;
using NLog;
using AbortedReason = MilanController.GRPC.AbortedReason;
using Status = Grpc.Core.Status;

namespace ControllerGrpc.grpc;

public static class RequestHandlerHelper
{
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    public static T HandleRequestSafe<T>(Func<T> action)
    {
        try
        {
            return action.Invoke();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            throw MapToRpcException(ex);
        }
    }

    public static async Task<T> HandleRequestSafe<T>(Func<Task<T>> action)
    {
        try
        {
            return await action.Invoke();
        }
        catch (Exception ex)
        {
            _logger.Error(ex);
            throw MapToRpcException(ex);
        }
    }

    /// <summary>
    /// Checks exception types in order and returns the first match. Entity not found, entity locked
    /// and stream running become Aborted with packed AbortedDetails holding the entity id and a
    /// reason, so a client can tell the cases apart by unpacking the status details. Configuration
    /// or stream not found and ArgumentException, including its subclasses, become InvalidArgument.
    /// AvdeccControllerException becomes FailedPrecondition, and anything else becomes Unknown.
    /// </summary>
    private static RpcException MapToRpcException(Exception ex)
    {
        if (ex is EntityNotFoundException notFoundEx)
        {
            return new Google.Rpc.Status
            {
                Code = (int) Code.Aborted,
                Message = ex.Message,
                Details = {
                    Google.Protobuf.WellKnownTypes.Any.Pack(new MilanController.GRPC.AbortedDetails
                    {
                        EntityId = notFoundEx.EntityId,
                        Reason = AbortedReason.NotDiscovered
                    })
                }
            }.ToRpcException();
        }

        if (ex is EntityLockedException entityLockedEx)
        {
            return new Google.Rpc.Status
            {
                Code = (int) Code.Aborted,
                Message = ex.Message,
                Details =
                {
                    Google.Protobuf.WellKnownTypes.Any.Pack(new MilanController.GRPC.AbortedDetails
                    {
                        EntityId = entityLockedEx.EntityId,
                        Reason = AbortedReason.Locked
                    })
                }
            }.ToRpcException();
        }

        if (ex is StreamIsRunningException streamIsRunning)
        {
            return new Google.Rpc.Status
            {
                Code = (int) Code.Aborted,
                Message = ex.Message,
                Details =
                {
                    Google.Protobuf.WellKnownTypes.Any.Pack(new MilanController.GRPC.AbortedDetails
                    {
                        EntityId = streamIsRunning.EntityId,
                        Reason = AbortedReason.StreamIsRunning
                    })
                }
            }.ToRpcException();
        }

        // From here on, each path also reports the exception to Sentry; the three Aborted cases
        // above are only logged by the caller.
        if (ex is EntityConfigurationNotFoundException or StreamNotFoundException or ArgumentException)
        {
            Sentry.SentrySdk.CaptureException(ex);
            return new RpcException(new Status(StatusCode.InvalidArgument, ex.Message, ex));
        }

        if (ex is AvdeccControllerException)
        {
            Sentry.SentrySdk.CaptureException(ex);
            return new RpcException(new Status(StatusCode.FailedPrecondition, ex.Message, ex));
        }

        Sentry.SentrySdk.CaptureException(ex);
        return new RpcException(new Status(StatusCode.Unknown, ex.Message, ex));
    }
}
