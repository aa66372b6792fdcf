using ControllerGrpc.grpc;
using ControllerService;
using DrasaZa;
using la.networkInterface;

namespace ControllerGrpc;

/// <summary>
/// The controller service and its gRPC server, started together on one host and port and stopped
/// together.
/// </summary>
public sealed class RunningService : IDisposable
{
    private readonly LaNetworkInterfacesProvider _networkInterfacesProvider;
    private readonly GrpcServer _server;

    /// <summary>
    /// The controller service behind the gRPC server.
    /// </summary>
    public ControllerService.ControllerService Service { get; }

    private RunningService(LaNetworkInterfacesProvider networkInterfacesProvider, ControllerService.ControllerService service, GrpcServer server)
    {
        _networkInterfacesProvider = networkInterfacesProvider;
        Service = service;
        _server = server;
    }

    /// <summary>
    /// Creates the controller service with its settings in <paramref name="settingsDir"/>, reports
    /// this machine's network interfaces to it and serves it on <paramref name="host"/>:<paramref name="port"/>.
    /// </summary>
    public static RunningService Start(string host, int port, string settingsDir)
    {
        var networkInterfacesProvider = new LaNetworkInterfacesProvider();
        var config = new ControllerServiceConfig(
            networkInterfacesProvider,
            new LaAvdeccEntitiesControllerFactory(),
            new SettingsManager(settingsDir));
        var controllerService = new ControllerService.ControllerService(config);

        // Registered after the service has subscribed to the provider, so the interfaces the
        // helper reports at registration reach the service.
        NetworkInterfaceHelper.registerObserver(networkInterfacesProvider);

        var server = new GrpcServer(host, port, new GrpcServer.Context
        {
            NetworkInterfacesDataStore = controllerService.NetworkInterfacesDataStore,
            ControllerManager = controllerService
        });
        server.Start();
        return new RunningService(networkInterfacesProvider, controllerService, server);
    }

    /// <summary>
    /// Stops the gRPC server, then the controller service.
    /// </summary>
    public void Dispose()
    {
        _server.Stop();
        NetworkInterfaceHelper.unregisterObserver(_networkInterfacesProvider);
        Service.Stop();
    }
}
