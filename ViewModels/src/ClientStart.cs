using ClientStubs;
using Grpc.Net.Client;
using GrpcAdapters;
using Model;
using Model.Analytics;
using Model.AudioClusters;
using Model.AutoUpdate;
using Model.Controller;
using Model.Counters;
using Model.DynamicMappings;
using Model.MessageCenter;
using Model.NetworkInterfaces;
using Model.SamplingRate;
using Model.StreamConnections;
using Model.StreamInfo;
using ViewModels.AutoUpdate;
using ViewModels.Devices;
using ViewModels.DialogsAndWindows;
using ViewModels.MessageCenter;
using ViewModels.Navigation;
using ViewModels.Network;
using ViewModels.Overview;
using ViewModels.Routing;
using ViewModels.Services;
using ViewModels.Services.Interfaces;

namespace ViewModels;

/// <summary>
/// Starts the client side for one controller service address: the gRPC channel, the adapters, the
/// model services and the view-model tree whose root is <see cref="MainWindow"/>.
/// </summary>
public sealed class ClientStart : IDisposable
{
    private readonly GrpcChannel _channel;

    /// <summary>
    /// Builds everything for the service at <paramref name="address"/> (e.g. "http://127.0.0.1:50051",
    /// plaintext HTTP/2) without contacting it; <see cref="Start"/> begins listening.
    /// <paramref name="updateFeedFile"/> is the local update feed; null means no feed.
    /// </summary>
    public ClientStart(string address, ClientHostServices host, string? updateFeedFile = null)
    {
        // The same handler settings as the adapters use for the channels they create themselves.
        _channel = GrpcChannel.ForAddress(address, new GrpcChannelOptions
        {
            HttpHandler = new SocketsHttpHandler
            {
                PooledConnectionIdleTimeout = Timeout.InfiniteTimeSpan,
                KeepAlivePingDelay = TimeSpan.FromSeconds(60),
                KeepAlivePingTimeout = TimeSpan.FromSeconds(30),
                EnableMultipleHttp2Connections = true
            }
        });
        Analytics = new AnalyticsService();
        Updates = new UpdateService(updateFeedFile);

        // One message-center adapter serves both services that read notifications.
        var messageCenterAdapter = new GrpcMessageCenterAdapter(_channel);
        var streamInfo = new StreamInfoService(new GrpcStreamInputNameAdapter(_channel), new GrpcStreamOutputNameAdapter(_channel),
            new GrpcStreamInputFormatAdapter(_channel), new GrpcStreamOutputFormatAdapter(_channel),
            new GrpcStreamOutputDynamicInfoAdapter(_channel), messageCenterAdapter);
        var controller = new ControllerService(new GrpcControllerAdapter(_channel), streamInfo, Analytics);
        var networkInterfaces = new NetworkInterfaceService(new GrpcNetworkInterfaceAdapter(_channel));
        var messageCenter = new MessageCenterService(messageCenterAdapter, Analytics);
        var networkState = new NetworkStateService(networkInterfaces, new GrpcControllerNetworkStateAdapter(_channel), messageCenter);
        var streamConnections = new StreamConnectionsService(new GrpcStreamConnectionsAdapter(_channel));
        var audioClusters = new AudioClustersService(new GrpcInputAudioClusterAdapter(_channel), new GrpcOutputAudioClusterAdapter(_channel));
        var mappings = new DynamicMappingsService(new GrpcInputMappingsAdapter(_channel), new GrpcOutputMappingsAdapter(_channel), Analytics);
        var errorCounters = new ErrorCountersService(controller, new GrpcInputStreamCountersAdapter(_channel), new GrpcEntityCountersAdapter(_channel));
        var pendingOperations = new PendingOperationService(new GrpcPendingOperationsAdapter(_channel));
        Services = new ServicesManager(controller, networkInterfaces, networkState, streamConnections, streamInfo,
            audioClusters, mappings, errorCounters, messageCenter, pendingOperations);

        var localization = new LocalizationService();
        AppSettings = new AppSettingsService(new AppSettingsFileService(), host.WindowPosition);
        Navigation = new NavigationService(Analytics);
        MessageCenterDisplay = new MessageCenterDisplayService(messageCenter, localization, controller, Analytics, host.MessageCenterWindow);
        var redundantConnections = new RedundantConnectionsService(controller, streamInfo, streamConnections, host.Dispatcher);
        var networkDiagram = new NetworkDiagramService(controller, errorCounters, Analytics);
        var tabs = new AppTabsContainer(
            new OverviewMainTabViewModel(controller, redundantConnections, AppSettings, host.Dialogs, Navigation, Analytics, localization),
            new RoutingMainTabViewModel(
                new RoutingDevicesSectionViewModel(controller, host.Dialogs, host.Dispatcher, Analytics, Navigation),
                new RoutingMatrixSectionViewModel(
                    new ListenersRoutingMatrixViewModel(redundantConnections, streamInfo, audioClusters, controller, mappings,
                        host.Dialogs, Navigation, localization, host.Dispatcher),
                    new TalkersRoutingMatrixViewModel(audioClusters, streamInfo, redundantConnections, mappings, host.Dialogs,
                        localization, Navigation, host.Dispatcher)),
                localization),
            new DevicesMainTabViewModel(controller, host.Dispatcher, host.Dialogs, messageCenter,
                new SamplingRateService(AppSettings, controller, streamInfo, streamConnections), localization, host.FilePicker,
                host.FirmwareUpgradeDialog, Analytics),
            new NetworkMainTabViewModel(
                new NetworkStatusViewModel(
                    new NetworkErrorsViewModel(errorCounters, networkDiagram, localization),
                    new NetworkDiagramViewModel(networkDiagram, errorCounters, new NetworkDiagramLayoutService(), host.Dialogs,
                        host.Dispatcher, Analytics)),
                new NetworkConfigurationViewModel(), localization));
        MainWindow = new MainWindowViewModel(Navigation, networkInterfaces, networkState, host.InterfaceSelectionDialog,
            new OnboardingService(host.InterfaceSelectionDialog, host.Dispatcher), MessageCenterDisplay,
            new MainWindowMessageCenterSectionViewModel(host.Dispatcher, MessageCenterDisplay, host.FilePicker, messageCenter, Navigation, host.Dialogs),
            AppSettings, host.AppLifecycle,
            new UpdateSectionViewModel(Updates, host.AppLifecycle, host.Dispatcher, host.AppUpdateDialog, host.Dialogs, localization, Analytics),
            host.AboutDialog, host.ProcessLaunch, Analytics, host.UserFeedbackDialog, host.DebugWindow, host.ImportDialog,
            host.FilePicker, controller, host.Dialogs, localization, pendingOperations, host.Dispatcher, tabs,
            host.DifferentClockDomainsDialog, AppSettings, new SurveyService(AppSettings, host.ProcessLaunch));
    }

    /// <summary>The model services.</summary>
    public ServicesManager Services { get; }

    /// <summary>The root of the view-model tree.</summary>
    public MainWindowViewModel MainWindow { get; }

    /// <summary>Analytics reports (kept on this machine).</summary>
    public IAnalyticsService Analytics { get; }

    /// <summary>Update checks against the local update feed.</summary>
    public IUpdateService Updates { get; }

    /// <summary>The app settings, saved to their file on <see cref="Dispose"/>.</summary>
    public AppSettingsService AppSettings { get; }

    /// <summary>Navigation between tabs and streams.</summary>
    public INavigationService Navigation { get; }

    /// <summary>State of the message center panel and window.</summary>
    public IMessageCenterDisplayService MessageCenterDisplay { get; }

    /// <summary>
    /// Starts the analytics session and the model services' listening to the controller service.
    /// </summary>
    public void Start()
    {
        Analytics.Initialize();
        Services.StartListening();
    }

    /// <summary>
    /// Stops listening and background update checks, ends the analytics session, saves the app
    /// settings and closes the channel.
    /// </summary>
    public void Dispose()
    {
        Services.StopListening();
        Updates.StopBackgroundCheck();
        Analytics.EndSession();
        AppSettings.Persist().GetAwaiter().GetResult();
        _channel.Dispose();
    }
}
