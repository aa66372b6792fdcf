/*
 * Builds a primary and secondary controller pair and exposes it through IControllerManager. The
 * constructor checks for the capture service, creates one entities controller per index from the
 * factory, and wraps their datastores in redundant pairs. It then wires those pairs into the
 * redundant entities controller and the message center, and finally applies the stored interface
 * ids. SetProgId later replaces one index's controller and refills that index in every redundant
 * store. Interface id changes raised by the redundant controller are written back to settings, and
 * IOException from saving is logged rather than thrown.
 */
using ControllerService;
using ControllerService.Datastore;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using ControllerServiceModel.Exceptions;
using NetworkAudio;
using NLog;
using System;
using System.Reflection;
using static ControllerServiceModel.Datastore.Model.NetworkInterface;


namespace ControllerService
{
    /// <summary>
    /// The redundant wrappers in the readonly fields are built once and never replaced.
    /// CreateNewController only swaps their per-index contents, so objects handed out by the
    /// properties stay the same across SetProgId calls.
    /// </summary>
    public class ControllerService : IControllerManager
    {

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Shared by both controllers and created once in the constructor, before either controller
        /// exists.
        /// </summary>
        public INetworkInterfacesDataStore NetworkInterfacesDataStore { get; private set; }
        public IRedundantAvdeccEntitiesController RedundantAvdeccEntitiesController { get { return _redundantAvdeccEntitiesController; } }
        public IAvdeccConnectionsDataStore AvdeccConnectionsDataStore { get { return _avdeccConnectionsDataStore; } }
        public IChannelMappingsDataStore ChannelMappingsDataStore { get { return _channelMappingsDataStore; } }
        public IMessageCenter MessageCenter { get { return _messageCenter; } }
        public IAudioClusterDataStore AudioClusterDataStore { get { return _audioClusterDataStore; } }
        public IAvdeccStreamInfoDataStore StreamInfoDataStore { get { return _streamInfoDataStore; } }
        public IAvdeccCountersDataStore CountersDataStore { get { return _countersDataStore; } }
        public IPendingOperationDataStore PendingOperationsDataStore { get { return _pendingOperationsDataStore; } }

        private readonly RedundantAvdeccEntitiesController _redundantAvdeccEntitiesController;
        private readonly RedundantAvdeccConnectionsDataStore _avdeccConnectionsDataStore;
        private readonly RedundantChannelMappingsDataStore _channelMappingsDataStore;
        private readonly RedundantStreamInfoDataStore _streamInfoDataStore;
        private readonly RedundantAudioClusterDataStore _audioClusterDataStore;
        private readonly RedundantCountersDataStore _countersDataStore;
        private readonly MessageCenterService _messageCenter;
        private readonly RedundantPendingOperationsDataStore _pendingOperationsDataStore;

        private readonly ISettingsManager _settingsManager;
        private readonly IAvdeccEntitiesControllerFactory _controllerFactory;

        public ControllerService(ControllerServiceConfig cfg)
        {
            // Assembly name and version are read only for the startup log line.
            var assembly = Assembly.GetAssembly(GetType());
            var assemblyName = assembly?.GetName();
            _logger.Info($"Start {assemblyName?.Name} {assemblyName?.Version}");
            _logger.Info($"Capture lib {PcapVersion.GetPcapVersion()}");

            _settingsManager = cfg.SettingsManager;
            _controllerFactory = cfg.ControllerFactory;

            var settings = _settingsManager.AppSettings;

            // Runs before any datastore is built, so a missing service stops construction. The
            // exception's Data holds a "service" key naming which check failed.
            if (cfg.CheckPcap && OperatingSystem.IsWindows() && !PcapChecker.IsInstalled())  // on Linux there is no NPcap, only libpcap
            {
                throw new DllNotFoundException("NPcap service is not running") { Data = { { "service", "npcap" } } };
            }

            // Unlike the Windows check above, this macOS check runs whether or not cfg.CheckPcap
            // is set.
            if (OperatingSystem.IsMacOS() && !BpfChecker.IsInstalled())
            {
                throw new DllNotFoundException("BFP service is not running") { Data = { { "service", "bpf" } } };
            }

            // shared datastores
            NetworkInterfacesDataStore = new NetworkInterfacesDataStore(cfg.NetworkInterfacesProvider, cfg.AdditionalInterfaceTypes);

            // A null stored prog id falls back to the index's default in Consts. The stored ushort
            // is passed to the factory unchanged.
            var primaryController = _controllerFactory.CreateAvdeccEntitiesController(settings.PrimaryProgId ?? Consts.DEFAULT_PRIMARY_PROG_ID);
            var secondaryController = _controllerFactory.CreateAvdeccEntitiesController(settings.SecondaryProgId ?? Consts.DEFAULT_SECONDARY_PROG_ID);

            // Built before the redundant entities controller because that controller takes this
            // store and the audio cluster store in its constructor.
            _streamInfoDataStore = new RedundantStreamInfoDataStore(
                new AvdeccStreamInfoDataStore(primaryController.StreamInfoProvider),
                new AvdeccStreamInfoDataStore(secondaryController.StreamInfoProvider));

            _audioClusterDataStore = new RedundantAudioClusterDataStore(
                primaryController.AudioClusterDataStore,
                secondaryController.AudioClusterDataStore);

            // The connections and channel mappings stores are attached later through setters. This
            // is needed because the connections stores themselves need this controller to be
            // constructed.
            _redundantAvdeccEntitiesController = new RedundantAvdeccEntitiesController(
                primaryController,
                secondaryController,
                NetworkInterfacesDataStore,
                _streamInfoDataStore,
                _audioClusterDataStore);

            // Needs the redundant controller, so it can only be built after it.
            _pendingOperationsDataStore = new RedundantPendingOperationsDataStore(
                new PendingOperationsDataStore(primaryController.PendingOperationProvider),
                new PendingOperationsDataStore(secondaryController.PendingOperationProvider),
                _redundantAvdeccEntitiesController);

            _channelMappingsDataStore = new RedundantChannelMappingsDataStore(
                primaryController.ChannelMappingsDataStore,
                secondaryController.ChannelMappingsDataStore);

            _countersDataStore = new RedundantCountersDataStore(
                primaryController.CountersDataStore,
                secondaryController.CountersDataStore);

            // Each connections store gets the redundant controller and a label. Its connection
            // provider and stream info store are filled per index a few lines below.
            _avdeccConnectionsDataStore = new RedundantAvdeccConnectionsDataStore(
                new AvdeccConnectionsDataStore(_redundantAvdeccEntitiesController, "primary"),
                new AvdeccConnectionsDataStore(_redundantAvdeccEntitiesController, "secondary")
            );

            // These setters close the circular reference between the controller and the stores
            // built from it.
            _redundantAvdeccEntitiesController.SetAvdeccConnectionsDataStore(_avdeccConnectionsDataStore);
            _redundantAvdeccEntitiesController.SetChannelMappingsDataStore(_channelMappingsDataStore);

            // set per controller datastores and providers
            _avdeccConnectionsDataStore.SetConnectionsProvider((int)ControllerIndex.Primary, primaryController.ConnectionProvider);
            // The stream info store is fetched back from the redundant store for the same index.
            // The connections store therefore holds whatever instance the redundant store reports
            // for that index.
            _avdeccConnectionsDataStore.SetStreamInfoDataStore((int)ControllerIndex.Primary, _streamInfoDataStore.GetDataStoreForInterface((int)ControllerIndex.Primary));
            _avdeccConnectionsDataStore.SetConnectionsProvider((int)ControllerIndex.Secondary, secondaryController.ConnectionProvider);
            _avdeccConnectionsDataStore.SetStreamInfoDataStore((int)ControllerIndex.Secondary, _streamInfoDataStore.GetDataStoreForInterface((int)ControllerIndex.Secondary));

            // Lets the connections store react when the redundant controller's online status
            // changes.
            _redundantAvdeccEntitiesController.OnlineStatusChanged += _avdeccConnectionsDataStore.OnOnlineStatusChanged;

            _messageCenter = new MessageCenterService(_avdeccConnectionsDataStore,
                _redundantAvdeccEntitiesController,
                _countersDataStore);

            // The capture library version is reported only when cfg.CheckPcap is set, matching the
            // Windows check above.
            if (cfg.CheckPcap)
            {
                _messageCenter.ReportCaptureLibrary(PcapVersion.GetPcapVersion());
            }

            // The message center also receives the stream info and network interface stores for
            // registration.
            _messageCenter.Register(_streamInfoDataStore);
            _messageCenter.Register(NetworkInterfacesDataStore);

            // Both controllers must get the debug logger before interface ids are set below, as
            // the existing comment there requires.
            primaryController.SetDebugLogger(_messageCenter);
            secondaryController.SetDebugLogger(_messageCenter);

            _redundantAvdeccEntitiesController.SetDebugLogger(_messageCenter);

            // set interface ids after setting debug logger and channel mappings to recreate channel mappings windows
            _redundantAvdeccEntitiesController.SetInterfacesId(new()
            {
                {(uint)ControllerIndex.Primary, settings.PrimaryInterfaceId ?? "" },
                {(uint)ControllerIndex.Secondary, settings.SecondaryInterfaceId ?? "" }
            });

            // because avdecc interface may be started, store settings precisely
            _redundantAvdeccEntitiesController.InterfaceIdChanged += OnInterfaceIdChanged;
        }
        #region Interface
        /// <summary>
        /// Delegates to the settings manager only. The running controllers and their ids are not
        /// touched.
        /// </summary>
        public void ClearSettings()
        {
            _settingsManager.ClearSettings();
        }

        /// <summary>
        /// Validates, then swaps the controller only when the prog id differs. For example, index 2
        /// throws because only indexes 0 and 1 are supported. Prog ids 0, 0xFFFE and 0xFFFF throw,
        /// while 0xFFFD is accepted. Passing the current prog id returns early, so no controller is
        /// rebuilt and nothing is saved.
        /// </summary>
        public void SetProgId(uint index, uint progId)
        {
            _logger.Info($"SetProgId index={index}, progId={progId}");

            if (index >= Consts.SUPPORTED_NUMBER_OF_CONTROLLERS)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "invalid interface index");
            }

            if (progId == 0x0000 || progId >= 0xFFFE)
            {
                throw new ArgumentOutOfRangeException(nameof(progId), "values from range 0x1 - 0xFFFD are valid.");
            }

            if (_redundantAvdeccEntitiesController.GetProgId(index) == progId)
            {
                return;
            }

            // The new controller is built before the settings are updated. The ushort cast keeps
            // the value because the check above limits progId to 0xFFFD.
            CreateNewController((int)index, progId);
            UpdateProgIdSettings(index, (ushort)progId);
        }

        /// <summary>
        /// Replaces the controller at one index. It then refills that index in every redundant
        /// store with the new controller's datastores or providers, and reapplies the interface id
        /// the old controller had.
        /// </summary>
        private void CreateNewController(int interfaceIndex, uint progId)
        {
            var controller = _controllerFactory.CreateAvdeccEntitiesController((ushort)progId);
            controller.SetDebugLogger(_messageCenter);
            // Read before SetController, so the id belonging to the controller being replaced is
            // the one reapplied at the end.
            var interfaceId = _redundantAvdeccEntitiesController.GetInterfaceId((uint)interfaceIndex);
            _redundantAvdeccEntitiesController.SetController(interfaceIndex, controller);

            // Slots are filled per index, so the controller at the other index keeps its
            // datastores.
            _channelMappingsDataStore.SetChannelMappingsDataStore(interfaceIndex, controller.ChannelMappingsDataStore);
            _countersDataStore.SetCountersDataStore(interfaceIndex, controller.CountersDataStore);
            _streamInfoDataStore.SetStreamInfoDataStore(interfaceIndex, new AvdeccStreamInfoDataStore(controller.StreamInfoProvider));
            _avdeccConnectionsDataStore.SetConnectionsProvider(interfaceIndex, controller.ConnectionProvider);
            _pendingOperationsDataStore.SetPendingOperationsDataStore(interfaceIndex, new PendingOperationsDataStore(controller.PendingOperationProvider));

            // Must follow the stream info replacement above, so the connections store is given the
            // new stream info store and not the old one.
            _avdeccConnectionsDataStore.SetStreamInfoDataStore(interfaceIndex, _streamInfoDataStore.GetDataStoreForInterface(interfaceIndex));
            _audioClusterDataStore.SetAudioClusterDataStore(interfaceIndex, controller.AudioClusterDataStore);

            // A null id means none was set for this index, so the new controller is left without
            // one.
            if (interfaceId != null)
            {
                _redundantAvdeccEntitiesController.SetInterfaceId((uint)interfaceIndex, interfaceId);
            }
        }

        /// <summary>
        /// Stores the prog id for the primary or secondary index and saves. Any other index changes
        /// no field but still triggers a save.
        /// </summary>
        private void UpdateProgIdSettings(uint interfaceIndex, ushort progId)
        {
            if (interfaceIndex == (uint)ControllerIndex.Primary)
            {
                _settingsManager.AppSettings.PrimaryProgId = progId;
            }
            else if (interfaceIndex == (uint)ControllerIndex.Secondary)
            {
                _settingsManager.AppSettings.SecondaryProgId = progId;
            }

            // Only IOException is caught and logged; any other exception from saving propagates to
            // the caller of SetProgId, after the controller has already been replaced.
            try
            {
                _settingsManager.SaveSettings();
            }
            catch (System.IO.IOException ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Delegates directly to the redundant controller with no range check on index.
        /// </summary>
        public uint GetProgId(uint index)
        {
            return _redundantAvdeccEntitiesController.GetProgId(index);
        }

        /// <summary>
        /// Set prim or sec interface id and store in settings
        /// </summary>
        private void OnInterfaceIdChanged(
            object? sender,
            ControllerInterfacesIdState e)
        {
            // This handler is subscribed only after the constructor's initial SetInterfacesId
            // call. Events raised synchronously during that call therefore do not trigger a save.
            // An index other than primary or secondary changes no field but still saves.
            if (e.Index == (uint)ControllerIndex.Primary)
            {
                _settingsManager.AppSettings.PrimaryInterfaceId = e.InterfaceId;
            }
            else if (e.Index == (uint)ControllerIndex.Secondary)
            {
                _settingsManager.AppSettings.SecondaryInterfaceId = e.InterfaceId;
            }
            // As in UpdateProgIdSettings, an IOException is logged and the in-memory settings keep
            // the new interface id.
            try
            {
                _settingsManager.SaveSettings();
            }
            catch (System.IO.IOException ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Stops only the redundant entities controller. Datastores, event subscriptions and
        /// settings are left as they are.
        /// </summary>
        public void Stop()
        {
            _redundantAvdeccEntitiesController.Stop();
        }

        #endregion
    }
}
