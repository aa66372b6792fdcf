/*
 * Observes pending-operation state from the Controller gRPC service and can ask it to simulate
 * pending work. Each PendingOperationStateEvent is reduced to the list of keys in its
 * PendingOperationsMap, and the map values are not passed on.
 */
using Communication.Interfaces.PendingOperations;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;
using System.Linq;
using Controller = MilanController.GRPC.Controller;

namespace GrpcAdapters
{
    public class GrpcPendingOperationsAdapter : GrpcBaseAdapter<PendingOperationStateEvent, PendingOperationReceivedEventArgs>, IPendingOperationsAdapter
    {
        private readonly Controller.ControllerClient _client;
        /// <summary>
        /// There is only a channel constructor, so the caller creates and configures the channel.
        /// </summary>
        public GrpcPendingOperationsAdapter(GrpcChannel channel)
        {
            _client = new Controller.ControllerClient(channel);
        }

        protected override AsyncServerStreamingCall<PendingOperationStateEvent> CreateEventStream(CancellationToken token)
        {
            return _client.ObservePendingOperations(new PendingOperationsSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(PendingOperationStateEvent currentEvent)
        {
            OnEventReceived(new PendingOperationReceivedEventArgs(currentEvent.PendingOperationsMap.Select(kvp => kvp.Key).ToList()));
        }

        /// <summary>
        /// This call is not wrapped in SafeClientCall, so an RpcException from the call faults the
        /// returned task for the caller to handle.
        /// </summary>
        public Task SimulatePendingOperations(bool isPending) 
        {
            return _client.SimulatePendingOperationsAsync(new SimulatePendingOperationsRequest { IsPending = isPending }).ResponseAsync;
        }
    }
}
