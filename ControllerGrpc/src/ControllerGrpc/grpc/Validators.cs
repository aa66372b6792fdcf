/*
 * Argument check for gRPC handlers: a uint above 65535 is rejected with an InvalidArgument
 * RpcException naming the field.
 */
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using Grpc.Core;
using MilanController.GRPC;
using StatusCode = Grpc.Core.StatusCode;

namespace ControllerGrpc.grpc
{
    public static class Validators
    {
        public static void IsUshort(uint value, string name)
        {
            if (value > ushort.MaxValue)
            {
                throw new RpcException(new Status(StatusCode.InvalidArgument, $"{name} should be ushort"));
            }
        }
    }
}
