/*
 * Ties one controller, wrapped in LaControllerSafe, to a set of observer-based data stores and
 * providers, and forwards entity commands to that controller. The constructor subscribes to the
 * entities store's events, re-raising them as its own, and then registers every observer with the
 * controller. Most commands run through the pending-operation aggregator, which also subscribes to
 * the automation observer. Configurations passed to SetEntityConfiguration are remembered per
 * entity. When the automation observer reports a configuration blocked because talkers went
 * offline, connections from those talkers are removed and the trimmed configuration is sent again
 * on a background task.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ControllerService;
using ControllerService.Datastore;
using ControllerService.Datastore.Model;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using ControllerServiceModel.Exceptions;
using la.avdecc.controller;
using System.Runtime.InteropServices;
using la.avdecc;
using la.avdecc.entity;
using la.avdecc.entity.model;
using Sentry;

namespace DrasaZa
{
    public class LaAvdeccEntitiesController : IAvdeccEntitiesController, IOnlineStatus, IAvdeccEntitiesDataStore
    {
        /// <summary>
        /// Every controller command in this class goes through this wrapper.
        /// </summary>
        private readonly ILaController _controller;
        private readonly LaAutomationControllerObserver _configurationObserver = new LaAutomationControllerObserver();
        private readonly LaAvdeccEntitiesDataStore _entitiesDataStore = new LaAvdeccEntitiesDataStore();
        private readonly LaAvdeccConnectionsProvider _connectionsProvider = new LaAvdeccConnectionsProvider();
        private readonly LaAvdeccStreamInfoProvider _streamInfoProvider = new LaAvdeccStreamInfoProvider();
        private readonly LaAudioClusterDataStore _audioClusterDataStore = new LaAudioClusterDataStore();
        private readonly LaAvdeccCountersDatastore _countersDataStore = new LaAvdeccCountersDatastore();
        private readonly LaAvdeccChannelMappingsDataStore _channelMappingsDataStore = new LaAvdeccChannelMappingsDataStore();
        /// <summary>
        /// Tags commands with an operation name and an entity id. Most public commands go through
        /// Run, which can also return the command's result.
        /// </summary>
        private readonly PendingOperationProviderAgregator _pendingOperationProvider = new PendingOperationProviderAgregator();
        /// <summary>
        /// Holds the last configuration object sent for each entity. It is read back by the
        /// blocked-state handler and cleared by ResetEntityConfiguration. It is written both from
        /// the caller's thread and from the resend task started in
        /// HandleEntityConfigurationBlockedStateChanged.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, IEntityConfiguration> _lastConfiguration = new ConcurrentDictionary<ulong, IEntityConfiguration>();
        public LaAvdeccEntitiesController(ushort progId, IVirtualControllerInterfaceDelegate virtualControllerInterfaceDelegate)
        {
            _controller = new LaControllerSafe(new LaController(progId, virtualControllerInterfaceDelegate));
            // These handlers are attached before the store is registered with the controller
            // below, so entities reported right after registration already reach this class's
            // subscribers.
            _entitiesDataStore.EntityDiscovered += OnEntityDiscovered;
            _entitiesDataStore.EntityOffline += OnEntityOffline;
            _entitiesDataStore.EntityUpdated += OnEntityUpdated;
            // The pending-operation aggregator watches the automation observer, which also raises
            // the blocked-state events handled at the end of this class.
            _pendingOperationProvider.Subscribe(_configurationObserver);
            _configurationObserver.EntityConfigurationBlockedStateChanged += HandleEntityConfigurationBlockedStateChanged;

            _controller.RegisterObserver(_entitiesDataStore);
            _controller.RegisterObserver(_connectionsProvider);
            _controller.RegisterObserver(_channelMappingsDataStore);
            _controller.RegisterObserver(_streamInfoProvider);
            _controller.RegisterObserver(_audioClusterDataStore);
            _controller.RegisterObserver(_countersDataStore);
            _controller.RegisterAutomationObserver(_configurationObserver);
        }
        public ushort ProgId => _controller.ProgId;
        public ulong ControllerEntityId => _controller.ControllerEntityId;

        public IAvdeccEntitiesDataStore AvdeccEntitiesDataStore => _entitiesDataStore;
        public IAvdeccConnectionsProvider ConnectionProvider => _connectionsProvider;
        public IChannelMappingsDataStore ChannelMappingsDataStore => _channelMappingsDataStore;
        public IAvdeccStreamInfoProvider StreamInfoProvider => _streamInfoProvider;
        public IAudioClusterDataStore AudioClusterDataStore => _audioClusterDataStore;
        public IAvdeccCountersDataStore CountersDataStore => _countersDataStore;
        
        public IPendingOperationProvider PendingOperationProvider => _pendingOperationProvider;


        /// <summary>
        /// These three handlers re-raise the entities store's events with this controller as the
        /// sender.
        /// </summary>
        private void OnEntityUpdated(object? sender, EntityUpdatedEventArgs e)
        {
            EntityUpdated?.Invoke(this, e);
        }

        private void OnEntityOffline(object? sender, ulong e)
        {
            EntityOffline?.Invoke(this, e);
        }

        private void OnEntityDiscovered(object? sender, IAvdeccEntity e)
        {
            EntityDiscovered?.Invoke(this, e);
        }

        public event EventHandler<IAvdeccEntity>? EntityDiscovered;
        public event EventHandler<ulong>? EntityOffline;
        public event EventHandler<EntityUpdatedEventArgs>? EntityUpdated;

        public ReadOnlyCollection<IAvdeccEntity> GetDiscoveredAvdeccEntities()
        {
            return _entitiesDataStore.GetDiscoveredAvdeccEntities();
        }

        public IAvdeccEntity GetEntity(ulong entityId)
        {
            return _entitiesDataStore.GetEntity(entityId);
        }

        public bool IsOnline => _controller.IsOnline;

        public void SetOffline()
        {
            _controller.SetOffline();
        }

        public void SetOnline(string interfaceId)
        {
            _controller.SetOnline(interfaceId);
        }

        /// <summary>
        /// The existence check runs inside the pending operation, so a command for an unknown
        /// entity sends nothing and raises no error here.
        /// </summary>
        public void SetName(ulong entityId, string name)
        {
            _pendingOperationProvider.Run("setName", entityId, () =>
            {
                if (GetEntity(entityId) != null)
                {
                    _controller.SetName(entityId, name);
                }
            });
        }

        public void Identify(ulong entityId, long durationMS)
        {
            _pendingOperationProvider.Run("Identify", entityId, () =>
            {
                if (GetEntity(entityId) != null)
                {
                    _controller.Identify(entityId, durationMS);
                }
            });
        }

        public void SetClockSource(ulong entityId, ushort clockDomainIndex, ushort clockSourceIndex)
        {
            _pendingOperationProvider.Run("SetClockSource", entityId, () =>
            {
                if (GetEntity(entityId) != null)
                {
                    _controller.SetClockSource(entityId, clockDomainIndex, clockSourceIndex);
                }
            });
        }

        /// <summary>
        /// Unlike the other commands, an unknown configuration index on a known entity throws
        /// EntityConfigurationNotFoundException. The automation configuration is reset before the
        /// configuration index is changed.
        /// </summary>
        public void SetConfiguration(ulong entityId, ushort configurationIndex)
        {
            _pendingOperationProvider.Run("SetConfiguration", entityId, () =>
            {
                IAvdeccEntity entity = GetEntity(entityId);
                if (entity != null)
                {
                    if (!entity.Configurations.ContainsKey(configurationIndex))
                    {
                        throw new EntityConfigurationNotFoundException($"Configuration with index {configurationIndex} does not exist");
                    }
                    _controller.ResetEntityConfiguration(entityId);
                    _controller.SetConfiguration(entityId, configurationIndex);
                }
            });
        }

        /// <summary>
        /// Returns the controller's result through the pending-operation provider.
        /// </summary>
        public bool Lock(ulong entityId)
        {
            return _pendingOperationProvider.Run("Lock", entityId, () => _controller.Lock(entityId));
        }

        public bool Unlock(ulong entityId)
        {
            return _pendingOperationProvider.Run("Unlock", entityId, () => _controller.Unlock(entityId));
        }

        /// <summary>
        /// The caller's configuration object itself is remembered, not the converted form, so the
        /// blocked-state handler later edits and resends that same object. This command does not go
        /// through the pending-operation provider.
        /// </summary>
        public void SetEntityConfiguration(ulong entityId, IEntityConfiguration configuration)
        {
            _lastConfiguration[entityId] = configuration;
            _controller.SetEntityConfiguration(entityId, ConfigurationConverter.Convert(configuration));
        }

        /// <summary>
        /// Does nothing when the status is already None. Otherwise the remembered configuration is
        /// dropped, so a later blocked-state event cannot resend it, and a None status is pushed
        /// directly through the configuration observer.
        /// </summary>
        public void ResetEntityConfiguration(ulong entityId)
        {
            if (_controller.GetEntityConfigurationStatus(entityId) != la.atdeccAutomation.EntityConfiguration.Status.None)
            {
                _lastConfiguration.TryRemove(entityId, out _);
                _controller.ResetEntityConfiguration(entityId);
                _configurationObserver.onEntityConfigurationStatusChanged(new la.avdecc.UniqueIdentifier(entityId),
                    la.atdeccAutomation.EntityConfiguration.Status.None);
            }
        }

        /// <summary>
        /// There is no existence check here; the entity id is passed straight to the controller.
        /// </summary>
        public void SetInputStreamName(ulong entityId, ushort streamIndex, string name)
        {
            _pendingOperationProvider.Run("SetInputStreamName", entityId, () =>
            {
                _controller.SetInputStreamName(entityId, streamIndex, name);
            });
        }

        public void SetOutputStreamName(ulong entityId, ushort streamIndex, string name)
        {
            _pendingOperationProvider.Run("SetOutputStreamName", entityId, () =>
            {
                _controller.SetOutputStreamName(entityId, streamIndex, name);
            });
        }

        /// <summary>
        /// clusterIndex is a global cluster index, and the audio cluster store maps it to the AVB
        /// index the controller needs. An index with no matching cluster sends nothing.
        /// </summary>
        public void SetInputAudioClusterName(ulong entityId, ushort clusterIndex, string newName)
        {
            _pendingOperationProvider.Run("SetInputAudioClusterName", entityId, () =>
            {
                AudioCluster? cluster = _audioClusterDataStore.GetInputAudioClusterNames(entityId).Find(c => c.GlobalIndex == clusterIndex);
                if (cluster != null)
                {
                    _controller.SetAudioClusterName(entityId, cluster.AvbIndex, newName);
                }
            });
        }

        /// <summary>
        /// Uses the same lookup as the input version, applied to the output cluster list.
        /// </summary>
        public void SetOutputAudioClusterName(ulong entityId, ushort clusterIndex, string newName)
        {
            _pendingOperationProvider.Run("SetOutputAudioClusterName", entityId, () =>
            {
                AudioCluster? cluster = _audioClusterDataStore.GetOutputAudioClusterNames(entityId).Find(c => c.GlobalIndex == clusterIndex);
                if (cluster != null)
                {
                    _controller.SetAudioClusterName(entityId, cluster.AvbIndex, newName);
                }
            });
        }

        public void SetStreamPortOutputAudioMappings(ulong entityId, IEnumerable<ChannelMapping> mappings)
        {
            _pendingOperationProvider.Run("SetStreamPortOutputAudioMappings", entityId, () =>
            {
                _controller.SetStreamPortOutputAudioMappings(entityId, mappings);
            });
        }

        public bool LoadVirtualEntities(string path, bool binary)
        {
            return _controller.LoadVirtualEntities(path, binary);
        }
        public bool LoadVirtualEntity(string path, bool binary)
        {
            return _controller.LoadVirtualEntity(path, binary);
        }

        public void UnloadVirtualEntity(ulong entityId)
        {
            _controller.UnloadVirtualEntity(entityId);
        }

        public bool ExportFullNetworkState(string path, bool binary)
        {
            return _controller.ExportFullNetworkState(path, binary);
        }

        /// <summary>
        /// Returns the connection list produced by the controller's UnbindAllStreams.
        /// </summary>
        public IEnumerable<IAvdeccConnection> UnbindAllStreams(ulong entityId)
        {
            return _pendingOperationProvider.Run("UnbindAllStreams", entityId, () => _controller.UnbindAllStreams(entityId));
        }

        public void SetAudioUnitSamplingRate(ulong entityId, ushort audioUnitIndex, uint samplingRate)
        {
            _pendingOperationProvider.Run("SetAudioUnitSamplingRate", entityId, () =>
            {
                _controller.SetAudioUnitSamplingRate(entityId, audioUnitIndex, samplingRate);
            });
        }

        /// <summary>
        /// Firmware upgrade, virtual entity loading, state export and reboot call the controller
        /// directly, without the pending-operation provider.
        /// </summary>
        public Task PerformFirmwareUpgrade(ulong entityId, FirmwareUpgradeMemoryObject descriptor, byte[] bytes,
            IProgress<FirmwareUpgradeProgressData> progressHandle, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _controller.PerformFirmwareUpgrade(entityId, descriptor, bytes, progressHandle, cancellationToken);
        }

        public void SetOutputStreamFormat(ulong entityId, ushort index, ulong streamFormat)
        {
            _pendingOperationProvider.Run("SetOutputStreamFormat", entityId, () =>
            {
                _controller.SetOutputStreamFormat(entityId, index, streamFormat);
            });
        }

        public void Reboot(ulong entityId)
        {
            _controller.Reboot(entityId);
        }

        /// <summary>
        /// The logger is passed to the automation observer only.
        /// </summary>
        public void SetDebugLogger(IMessageCenterDebugLogger? logger)
        {
            _configurationObserver.SetDebugLogger(logger);
        }
        public Dictionary<ulong, PreloadedEntityData> PreloadEntities(string tempPath)
        {
            return _controller.PreloadEntities(tempPath);
        }

        /// <summary>
        /// Reacts only to TalkerOffline blocks of entities that have a remembered configuration
        /// with a listener part. Connections whose talker is among the pending-reason entities are
        /// removed, and the trimmed configuration is resent. Example: with connections from talkers
        /// A, B and C and pending entity B, only A and C remain. The resend happens even when no
        /// connection matched.
        /// </summary>
        private void HandleEntityConfigurationBlockedStateChanged(object? sender, EntityConfigurationBlockedEvent e)
        {
            if (e.Reason == EntityConfigurationBlockedReason.TalkerOffline)
            {
                if (_lastConfiguration.TryGetValue(e.EntityId, out IEntityConfiguration? config))
                {
                    if (config.ListenerConfiguration != null)
                    {
                        // The matches are copied into a new list first, so the Remove calls do not
                        // change the collection the query is still reading.
                        foreach (var connection in new List<IAvdeccConnection>(config.ListenerConfiguration.Connections.Where(c => e.PendingReasonEntities.Contains(c.TalkerEntityId))))
                        {
                            config.ListenerConfiguration.Connections.Remove(connection);
                        }
                        // The resend runs on a thread-pool task, so this handler returns before it
                        // finishes. SetEntityConfiguration then stores the trimmed object again,
                        // converts it and sends it.
                        Task.Run(() =>
                        {
                            SetEntityConfiguration(e.EntityId, config);
                        });
                    }
                }
            }
        }
    }
}
