/*
 * Holds the ten services injected through the constructor and starts or stops all of them as one
 * unit. The _isStarted flag makes a repeated start or stop a no-op, so callers do not need to
 * track the state. Both methods call the services in the same fixed order, beginning with the
 * controller service, and stopping does not use the reverse order. No null checks are made on the
 * injected services.
 */
using Model.AudioClusters;
using Model.Controller;
using Model.Counters;
using Model.DynamicMappings;
using Model.MessageCenter;
using Model.NetworkInterfaces;
using Model.StreamConnections;
using Model.StreamInfo;

namespace Model;

public class ServicesManager : IServicesManager
{
    /// <summary>
    /// Tracks whether the last effective call was a start. Access to it is not synchronized.
    /// </summary>
    private bool _isStarted;

    public IControllerService ControllerService { get; }
    public INetworkInterfaceService NetworkInterfaceService { get; }
    public INetworkStateService NetworkStateService { get; } 
    public IStreamConnectionsService StreamConnectionsService { get; }
    public IStreamInfoService StreamInfoService { get; }
    public IAudioClustersService AudioClustersService { get; }
    public IDynamicMappingsService DynamicMappingsService { get; }
    public IErrorCountersService ErrorCountersService { get; }
    public IMessageCenterService MessageCenterService { get; }
    public IPendingOperationService PendingOperationService { get; }

    public ServicesManager(
        IControllerService controllerService,
        INetworkInterfaceService networkInterfaceService,
        INetworkStateService networkStateService,
        IStreamConnectionsService streamConnectionsService,
        IStreamInfoService streamInfoService,
        IAudioClustersService audioClustersService,
        IDynamicMappingsService dynamicMappingsService,
        IErrorCountersService errorCountersService,
        IMessageCenterService messageCenterService,
        IPendingOperationService pendingOperationService)
    {
        ControllerService = controllerService;
        NetworkInterfaceService = networkInterfaceService;
        NetworkStateService = networkStateService;
        StreamConnectionsService = streamConnectionsService;
        StreamInfoService = streamInfoService;
        AudioClustersService = audioClustersService;
        DynamicMappingsService = dynamicMappingsService;
        ErrorCountersService = errorCountersService;
        MessageCenterService = messageCenterService;
        PendingOperationService = pendingOperationService;
    }

    public void StartListening()
    {
        if (_isStarted)
        {
            return;
        }

        // The flag is set before any service starts. If one service throws, the services after it
        // stay unstarted, yet a second call returns at once. StopListening would then also stop
        // services that never started.
        _isStarted = true;
        ControllerService.StartListening();
        NetworkInterfaceService.StartListening();
        NetworkStateService.StartListening();
        StreamConnectionsService.StartListening();
        StreamInfoService.StartListening();
        AudioClustersService.StartListening();
        DynamicMappingsService.StartListening();
        ErrorCountersService.StartListening();
        MessageCenterService.StartListening();
        PendingOperationService.StartListening();
    }

    public void StopListening()
    {
        if (!_isStarted)
        {
            return;
        }

        // The flag is cleared first, so a service that throws while stopping leaves the services
        // after it running, and a second call cannot retry them.
        _isStarted = false;
        ControllerService.StopListening();
        NetworkInterfaceService.StopListening();
        NetworkStateService.StopListening();
        StreamConnectionsService.StopListening();
        StreamInfoService.StopListening();
        AudioClustersService.StopListening();
        DynamicMappingsService.StopListening();
        ErrorCountersService.StopListening();
        MessageCenterService.StopListening();
        PendingOperationService.StopListening();
    }
}
