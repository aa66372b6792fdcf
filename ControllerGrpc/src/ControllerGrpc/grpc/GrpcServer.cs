/*
 * Hosts the controller's gRPC endpoint. The constructor configures one server on the given host
 * and port, creates the service objects from the supplied data stores and controller manager, and
 * registers each service definition. Start then opens the server, and Stop stops every service
 * before shutting the server down.
 */
using ControllerService.Datastore;
using ControllerServiceModel;
using Grpc.Core;
using MilanController.GRPC;
using NLog;

namespace ControllerGrpc.grpc
{
    public class GrpcServer
    {
        private static readonly  Logger _logger = LogManager.GetCurrentClassLogger();
        
        /// <summary>
        /// Bundles the dependencies passed to the constructor; ControllerManager supplies most of
        /// the services and their data stores.
        /// </summary>
        public struct Context
        {
            public INetworkInterfacesDataStore NetworkInterfacesDataStore { get; set; }
            public IControllerManager ControllerManager { get; set; }

        }

        private readonly Server _grpcServer;
        private readonly List<IGrpcService> _grpcServices = new();

        public GrpcServer(string host, int port, Context ctx)
        {
            _logger.Info($"Starting gRPC server on {host}:{port}");
            // Raises the largest accepted incoming message to 10 * 1024 * 1024 = 10,485,760 bytes.
            var channelOptions = new List<ChannelOption>
            {
                new ChannelOption("grpc.max_receive_message_length", 10 * 1024 * 1024) // 10MB
            };

            _grpcServer = new Server(channelOptions);
            _grpcServer.Ports.Add(new ServerPort(host, port, ServerCredentials.Insecure));
            
            // Create all services and add them to the server.
            _grpcServices.Add(new NetworkInterfacesService(ctx.NetworkInterfacesDataStore));
            _grpcServices.Add(new ControllerNetworkStateService(ctx.ControllerManager.RedundantAvdeccEntitiesController));
            _grpcServices.Add(new ControllerService(ctx.ControllerManager));
            _grpcServices.Add(new StreamConnectionsService(ctx.ControllerManager.AvdeccConnectionsDataStore));
            _grpcServices.Add(new DynamicMappingsService(ctx.ControllerManager));
            _grpcServices.Add(new StreamsInfoService(ctx.ControllerManager.StreamInfoDataStore, ctx.ControllerManager.RedundantAvdeccEntitiesController));
            _grpcServices.Add(new MessageCenterService(ctx.ControllerManager.MessageCenter));
            _grpcServices.Add(new AudioClustersService(ctx.ControllerManager));
            _grpcServices.Add(new CountersService(ctx.ControllerManager.CountersDataStore));

            // Service definitions are added here, before Start, because a Grpc.Core server accepts
            // new services only while it has not been started.
            foreach (var service in _grpcServices)
            {
                _grpcServer.Services.Add(service.ServerServiceDefinition);
            }
        }
        
        public void Start()
        {
            _grpcServer.Start();
        }
        
        public void Stop()
        {
            // Each service's Stop runs first; ShutdownAsync is then waited on, blocking the caller
            // until the server has shut down.
            foreach (var service in _grpcServices)
            {
                service.Stop();
            }
            _grpcServer.ShutdownAsync().Wait();
        }

        internal bool HasAnyObserver()
        {
            // True as soon as one service reports an observer; Exists stops at the first match.
            return _grpcServices.Exists(s => s.HasAnyObserver());
        }
    }
}
