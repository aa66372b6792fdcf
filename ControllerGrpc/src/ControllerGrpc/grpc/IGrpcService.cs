/*
 * Contract for a gRPC service that can be bound, checked for live observers and stopped.
 */
using Grpc.Core;

namespace ControllerGrpc.grpc
{
    public interface IGrpcService
    {
        public ServerServiceDefinition ServerServiceDefinition { get; }

        public bool HasAnyObserver();

        public void Stop();
    }
}
