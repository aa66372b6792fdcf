/*
 * Presents a primary and a secondary AVDECC controller as a single controller by merging their
 * entity events and sending each command to the first controller, primary first, that currently
 * sees the target entity. Incoming discovery and offline notifications are filtered, so an entity
 * reachable on both interfaces is reported once and goes offline only when neither controller sees
 * it. Binding, clock-reference, channel-mapping and sampling-rate changes read the entity's
 * current state from the connection, channel-mapping and stream-info datastores into a full
 * EntityConfiguration, edit it, and push it back through SetEntityConfiguration. Multi-entity work
 * runs under one static lock and, where requested, per-entity device locks that are always
 * released in a finally block. The connection and channel-mapping datastores start unset and must
 * be injected through the internal setters before any bind or configuration read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ControllerService.Datastore;
using ControllerService.Datastore.Model;
using ControllerService.Internal;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using ControllerServiceModel.Exceptions;
using NLog;
using MilanConformance = ControllerService.Datastore.Model.MilanConformance;

namespace ControllerService;

/// <summary>
/// The base class receives one ControllerOnlineStateManager per controller, so online tracking
/// there and the entity controllers held here must be replaced together, as SetController does.
/// </summary>
public class RedundantAvdeccEntitiesController : RedundantControllerOnlineStateManager, IRedundantAvdeccEntitiesController
{
    /// <summary>
    /// Holds the primary controller first and the secondary second; that order decides which
    /// controller answers when both know an entity, and several methods index this list directly by
    /// interface number.
    /// </summary>
    private readonly List<IAvdeccEntitiesController> _controllers = new();
    /// <summary>
    /// Remembers which controller granted an exclusive lock through RequestExclusiveAccess, so
    /// ReleaseExclusiveAccess can unlock on that same controller.
    /// </summary>
    private readonly Dictionary<ulong, IAvdeccEntitiesController> _lockingControllersForEntity = new();

    public event EventHandler<IAvdeccEntity>? EntityDiscovered;
    public event EventHandler<ulong>? EntityOffline;
    public event EventHandler<EntityUpdatedEventArgs>? EntityUpdated;
    public event EventHandler<PendingOperationStateChangeEvent>? PendingOperationStateChanged;


    /// <summary>
    /// Both controllers share one network-interfaces datastore; each gets its own online-state
    /// manager for the base class and is subscribed to here before the load state machine is
    /// created.
    /// </summary>
    public RedundantAvdeccEntitiesController(IAvdeccEntitiesController primaryController,
        IAvdeccEntitiesController secondaryController, INetworkInterfacesDataStore networkInterfacesDataStore,
        IAvdeccStreamInfoDataStore streamInfoDataStore, IAudioClusterDataStore audioClusterDataStore) : base(
        new ControllerOnlineStateManager(primaryController, networkInterfacesDataStore),
        new ControllerOnlineStateManager(secondaryController, networkInterfacesDataStore))
    {
        _networkInterfacesDataStore = networkInterfacesDataStore;
        _controllers = new List<IAvdeccEntitiesController> { primaryController, secondaryController };
        _streamInfoDataStore = streamInfoDataStore;
        _audioClusterDataStore = audioClusterDataStore;
        foreach (var ctrl in _controllers)
            SubscribeController(ctrl);

        _loadEntityDataStateMachine = new LoadEntityDataStateMachine(this);
        // Re-raises state machine progress with this object as sender, so subscribers see a single
        // source.
        _loadEntityDataStateMachine.PendingOperationStateChanged += (s, e) =>
        {
            PendingOperationStateChanged?.Invoke(this, e);
        };

        // e.Index is used both to choose the log label and to index _controllers, which relies on
        // the list order set above matching the ControllerIndex values.
        OnlineStatusChanged += (s, e) => // log only
        {
            var controllerName = e.Index == (uint)ControllerIndex.Primary ? "Primary" : "Secondary";
            if (e.IsOnline)
            {
                string msg = $"{controllerName} Controller isOnline ControllerEntityId=0x" +
                             Utils.EntityIdToHex(_controllers[(int)e.Index].ControllerEntityId);
                _logger.Info(msg); _debugLogger?.DebugLog(msg);
            }
            else
            {
                string msg = $"{controllerName} Controller isOffline"; _logger.Info(msg); _debugLogger?.DebugLog(msg);
            }
        };
    }

    /// <summary>
    /// An entity seen by both controllers raises discovery only once: whichever controller reports
    /// it second finds it already present on the other and returns early.
    /// </summary>
    private void OnEntityDiscovered(object? sender, IAvdeccEntity e)
    {
        // block discovery if entity exists on another controller
        foreach (var ctrl in _controllers)
            if (!ctrl.Equals(sender) && ctrl.GetEntity(e.EntityId) is not null)
                return;

        // Run before raising the event so subscribers never see a locking id that belongs to one
        // of this service's own controllers.
        HandleLockingControllerEntityIdValue(e);
        EntityDiscovered?.Invoke(this, e);
    }

    /// <summary>
    /// Offline is reported only when no other controller still sees the entity; a dual-attached
    /// entity losing one link stays online.
    /// </summary>
    private void OnEntityOffline(object? sender, ulong entityId)
    {
        foreach (var ctrl in _controllers)
            if (!ctrl.Equals(sender) && ctrl.GetEntity(entityId) is not null)
                return;

        EntityOffline?.Invoke(this, entityId);
        // Stored configurations are dropped on every controller after subscribers are told, so a
        // later rediscovery starts without stale configuration.
        ResetConfigurationsWhenEntityOffline(entityId);
    }

    /// <summary>
    /// Updates of any other property pass straight through; a LockingControllerEntityId update is
    /// forwarded only when the new value is not one of this service's controllers.
    /// </summary>
    private void OnEntityUpdated(object? sender, EntityUpdatedEventArgs e)
    {
        if (e.PropertyName != nameof(IAvdeccEntity.LockingControllerEntityId)
            || HandleLockingControllerEntityIdValue(e.Entity))
            EntityUpdated?.Invoke(this, e);
    }

    /// <summary>
    /// Returns false and clears the value when the entity is locked by either of this service's own
    /// controllers, hiding self-held locks; returns true for 0 or for any other controller's id.
    /// </summary>
    private bool HandleLockingControllerEntityIdValue(IAvdeccEntity entity)
    {
        if (entity.LockingControllerEntityId != 0 &&
            _controllers.Exists(c => c.ControllerEntityId == entity.LockingControllerEntityId))
        {
            entity.LockingControllerEntityId = 0;
            return false;
        }

        return true;
    }

    /// <summary>
    /// Merges both controllers' lists keyed by EntityIdStr; TryAdd keeps the first copy, so for an
    /// entity seen on both interfaces the primary controller's object is returned.
    /// </summary>
    public ReadOnlyCollection<IAvdeccEntity> GetDiscoveredAvdeccEntities()
    {
        var combinedList = new Dictionary<string, IAvdeccEntity>();
        foreach (var ctrl in _controllers)
            foreach (var entity in ctrl.GetDiscoveredAvdeccEntities())
                combinedList.TryAdd(entity.EntityIdStr, entity);

        return combinedList.Values.ToList().AsReadOnly();
    }

    /// <summary>
    /// Searches controllers in list order and returns the first hit, so the primary controller's
    /// object wins when both know the entity.
    /// </summary>
    public new IAvdeccEntity? GetEntity(ulong entityId)
    {
        foreach (var ctrl in _controllers)
        {
            var entity = ctrl.GetEntity(entityId);
            if (entity is not null)
                return entity;
        }

        return null;
    }

    /// <summary>
    /// Runs the action with the first controller that sees the entity and that controller's entity
    /// object, then stops; no controller seeing it throws EntityNotFoundException.
    /// </summary>
    private void PerformActionForDiscoveredEntity(ulong entityId, Action<IAvdeccEntitiesController, IAvdeccEntity> action)
    {
        foreach (var ctrl in _controllers)
        {
            var entity = ctrl.GetEntity(entityId);
            if (entity is not null)
            {
                action(ctrl, entity);
                return;
            }
        }

        throw new EntityNotFoundException(entityId);
    }

    public void SetName(ulong entityId, string name)
    {
        _logger.Info($"SetName entityId={Utils.EntityIdToHex(entityId)}, name={name}");
        _debugLogger?.DebugLog(entityId, "SetName " + name);

        // The entity object passed to the action is unused here; only the choice of controller
        // matters.
        PerformActionForDiscoveredEntity(entityId, (ctrl, _) => ctrl.SetName(entityId, name));
    }

    public void SetClockSource(ulong entityId, ushort clockDomainIndex, ushort clockSourceIndex)
    {
        _debugLogger?.DebugLog(entityId, $"SetClockSource {clockSourceIndex}");
            _logger.Info($"SetClockSource entityId={Utils.EntityIdToHex(entityId)} domainIndex={clockDomainIndex} newClockSource={clockSourceIndex}");
            PerformActionForDiscoveredEntity(entityId, (ctrl, _) => ctrl.SetClockSource(entityId, clockDomainIndex, clockSourceIndex));
    }

    public void SetConfiguration(ulong entityId, ushort configurationIndex)
    {
        _debugLogger?.DebugLog(entityId, $"SetConfiguration {configurationIndex}");
        _logger.Info($"SetConfiguration entityId={Utils.EntityIdToHex(entityId)} index={configurationIndex}");
        PerformActionForDiscoveredEntity(entityId,
            (ctrl, _) => ctrl.SetConfiguration(entityId, configurationIndex));
    }

    /// <summary>
    /// With a single id the entity is not device-locked; with several, all are locked before any
    /// identify command is sent.
    /// </summary>
    public void Identify(List<ulong> entityIdList, long durationMS)
    {
        // The doubled braces leave a literal {0} in the pattern, which
        // PerformOnLockedForEachEntity fills per entity, giving for example "Identify
        // entityId=<hex id> duration=500ms".
        PerformOnLockedForEachEntity(entityIdList, (ctrl, entity) =>
        {
            _debugLogger?.DebugLog(entity.EntityId, "Identify");
            ctrl.Identify(entity.EntityId, durationMS);
        }, $"Identify entityId={{0}} duration={durationMS}ms ", true);
    }

    public void SetInputAudioClusterName(List<ulong> entityIdList, ushort clusterIndex, string newName)
    {
        PerformOnLockedForEachEntity(entityIdList, (ctrl, entity) =>
        {
            _debugLogger?.DebugLog(entity.EntityId, $"SetInputAudioClusterName {clusterIndex} {newName}");
            ctrl.SetInputAudioClusterName(entity.EntityId, clusterIndex, newName);
        }, $"SetInputAudioClusterName entityId={{0}} index={clusterIndex} name={newName}", true);
    }

    public void SetOutputAudioClusterName(List<ulong> entityIdList, ushort clusterIndex, string newName)
    {
        PerformOnLockedForEachEntity(entityIdList, (ctrl, entity) =>
        {
            _debugLogger?.DebugLog(entity.EntityId, $"SetOutputAudioClusterName {clusterIndex} {newName}");
            ctrl.SetOutputAudioClusterName(entity.EntityId, clusterIndex, newName);
        }, $"SetOutputAudioClusterName entityId={{0}} index={clusterIndex} name={newName}", true);
    }

    /// <summary>
    /// Wraps a per-entity action in PerformOnLockedEntities; logPattern must contain exactly one
    /// {0} placeholder, which receives the entity id in hex.
    /// </summary>
    private void PerformOnLockedForEachEntity(List<ulong> entityIdList,
        Action<IAvdeccEntitiesController, IAvdeccEntity> action, string logPattern, bool skipLockIfOneEntity = false)
    {
        PerformOnLockedEntities(entityIdList, () =>
        {
            foreach (var entityId in entityIdList)
            {
                _logger.Info(string.Format(logPattern, Utils.EntityIdToHex(entityId)));
                PerformActionForDiscoveredEntity(entityId, action);
            }
        }, skipLockIfOneEntity);
    }

    /// <summary>
    /// Bounds-checks against the controller count, so an index past the secondary throws
    /// ArgumentOutOfRangeException instead of an indexing error.
    /// </summary>
    public uint GetProgId(uint interfaceIndex)
    {
        if (interfaceIndex >= _controllers.Count)
            throw new ArgumentOutOfRangeException(nameof(interfaceIndex), "invalid interface index");

        return _controllers[(int)interfaceIndex].ProgId;
    }

    /// <summary>
    /// The old controller is taken offline and unsubscribed first so it raises no more events into
    /// this object; the base class then gets a fresh online-state manager for the new controller
    /// before it is stored and subscribed.
    /// </summary>
    public new void SetController(int index, IAvdeccEntitiesController controller)
    {
        var oldController = _controllers[index];
        oldController.SetOffline();
        UnsubscribeController(oldController);

        var newOnlineStateManager = new ControllerOnlineStateManager(controller, _networkInterfacesDataStore);
        base.SetController(index, newOnlineStateManager);

        _controllers[index] = controller;
        SubscribeController(controller);
    }

    /// <summary>
    /// Detaching handlers from both controllers lets them outlive this object without calling back
    /// into it; the flag makes repeated Dispose calls no-ops.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (_disposed)
            return;

        if (disposing)
        {
            foreach (var ctrl in _controllers) 
                UnsubscribeController(ctrl);
            
            base.Dispose(disposing);
        }

        _disposed = true;
    }

    private void SubscribeController(IAvdeccEntitiesController controller)
    {
        controller.EntityDiscovered += OnEntityDiscovered;
        controller.EntityUpdated += OnEntityUpdated;
        controller.EntityOffline += OnEntityOffline;
    }

    private void UnsubscribeController(IAvdeccEntitiesController controller)
    {
        controller.EntityDiscovered -= OnEntityDiscovered;
        controller.EntityUpdated -= OnEntityUpdated;
        controller.EntityOffline -= OnEntityOffline;
    }

    /// <summary>
    /// Picks the first stream whose index is listed as a redundant partner of origStream and whose
    /// AVB interface is below ControllerIndex.Max.
    /// </summary>
    private IAvdeccStream? FindRedundantStream(ICollection<IAvdeccStream> streams, IAvdeccStream? origStream)
    {
        return streams.FirstOrDefault(s => origStream.RedundantStreamIndexes.Contains(s.Index) && s.AvbInterfaceIndex < (uint)ControllerIndex.Max);
    }

    /// <summary>
    /// The whole read-modify-write of the listener's configuration happens under the shared static
    /// lock, so concurrent binds cannot overwrite each other's connection lists.
    /// </summary>
    public void Bind(IAvdeccConnection avdeccConnection)
    {
        lock (_lockObject)
        {
            var entity = GetEntity(avdeccConnection.ListenerEntityId) ??
                         throw new EntityNotFoundException(avdeccConnection.ListenerEntityId);

            // The current configuration is read before the new listener part is built, so talker
            // settings and the entity name are pushed back unchanged.
            var currentConfiguration = GetCurrentEntityConfiguration(entity);
            var listenerConfiguration = CreateBindListenerConfiguration(avdeccConnection);

            var connections = string.Join("\n",
                listenerConfiguration.Connections.ToList()
                    .ConvertAll(c =>
                        $"  {c.ListenerStreamIndex} < {Utils.EntityIdToHex(c.TalkerEntityId)} {c.TalkerStreamIndex} {c.Status}"));
            
            _debugLogger?.DebugLog(avdeccConnection.ListenerEntityId, $"Bind {avdeccConnection.ListenerStreamIndex} <= {Utils.EntityIdToHex(avdeccConnection.TalkerEntityId)} {avdeccConnection.TalkerStreamIndex}");
            _logger.Info($"BIND SetListenerConfiguration {avdeccConnection.ListenerEntityId}\nConnections:\n{connections}");
            
            currentConfiguration.ListenerConfiguration = listenerConfiguration;
            SetEntityConfiguration(avdeccConnection.ListenerEntityId, currentConfiguration);
        }
    }

    /// <summary>
    /// Every listener is bound on the same input stream index, chosen once before any bind; each
    /// Bind takes the lock separately, so a failure midway leaves earlier listeners bound.
    /// </summary>
    public void BindFirstCommonStreamOfListeners(List<ulong> listenerEntitiesId, ulong talkerEntityId,
        ushort talkerStreamIndex)
    {
        _debugLogger?.DebugLog($"BindFirstCommonStreamOfListeners <= {Utils.EntityIdToHex(talkerEntityId)} {talkerStreamIndex}");
        
        var listenerStreamIndex = ResolveFirstCommonBindableStreamIndex(listenerEntitiesId);

        foreach (var listenerEntityId in listenerEntitiesId)
            Bind(new AvdeccConnection(listenerEntityId, listenerStreamIndex,
                talkerEntityId, talkerStreamIndex));
    }

    /// <summary>
    /// The lock object is static, so this serialises such operations across every instance of the
    /// class, not only this one.
    /// </summary>
    private void PerformOnLockedEntities(IEnumerable<ulong> entitiesId, Action action, bool skipLockIfOneEntity = false)
    {
        lock (_lockObject)
        {
            // Skipping device locks for a single entity still runs the action inside the static
            // lock.
            if (skipLockIfOneEntity && entitiesId.Count() == 1)
            {
                action();
                return;
            }
            
            var lockedEntities = new Dictionary<ulong, IAvdeccEntitiesController>();
            try
            {
                foreach (var entityId in entitiesId)
                {
                    if (GetEntity(entityId) is null)
                        throw new EntityNotFoundException(entityId);

                    // Locking goes through the first controller that sees the entity and accepts
                    // the lock; a refusal from every controller aborts with EntityLockedException
                    // before the action runs.
                    var controller = LockEntity(entityId);
                    if (controller is not null)
                    {
                        lockedEntities.Add(entityId, controller);
                    }
                    else
                    {
                        throw new EntityLockedException(entityId);
                    }
                }

                action();
            }
            finally
            {
                // Only locks actually acquired are released, so a failure on the third of five
                // entities unlocks just the first two, each on the controller that granted it.
                foreach (var (entityId, controller) in lockedEntities)
                    controller.Unlock(entityId);
            }
        }
    }

    /// <summary>
    /// Collects, per listener, the audio input streams that are either non-redundant or on the
    /// primary interface, subtracts those already connected, intersects across listeners and
    /// returns the smallest index.
    /// </summary>
    private ushort ResolveFirstCommonBindableStreamIndex(List<ulong> listenerEntitiesId)
    {
        HashSet<ushort>? indexes = null;
        foreach (var entityId in listenerEntitiesId)
        {
            var entityIndexes = new HashSet<ushort>((GetEntity(entityId) ??
                                                     throw new EntityNotFoundException(entityId))
                .InputStreams
                .Where(s =>
                    s.IsAudioStream() &&
                    (s.RedundantStreamIndexes.Count == 0 || s.AvbInterfaceIndex == (uint)ControllerIndex.Primary))
                .Select(s => s.Index));

            // Removing connected indexes keeps existing bindings untouched; for example free sets
            // {0,2,3} and {2,3,5} intersect to {2,3}, giving 2.
            foreach (var connectedStreamIndex in _connectionsDataStore.GetListenerConnections(entityId).Select(c => c.ListenerStreamIndex))
                entityIndexes.Remove(connectedStreamIndex);

            // The first listener seeds the set; an empty listener list leaves it null, and an
            // empty intersection also ends in StreamNotFoundException.
            indexes = indexes == null ? entityIndexes : indexes.Intersect(entityIndexes).ToHashSet();
        }

        if (indexes?.Count > 0)
            return indexes.Min();

        throw new StreamNotFoundException("Could not find common stream to bind");
    }

    /// <summary>
    /// Returns the controller that granted the lock, or null when no controller both sees the
    /// entity and accepts the lock.
    /// </summary>
    private IAvdeccEntitiesController? LockEntity(ulong entityId)
    {
        foreach (var ctrl in _controllers)
            if (ctrl.GetEntity(entityId) is not null && ctrl.Lock(entityId))
                return ctrl;

        return null;
    }

    /// <summary>
    /// Listener and talker parts are filled only for roles the entity has, so a talker-only entity
    /// yields a null ListenerConfiguration.
    /// </summary>
    private EntityConfiguration GetCurrentEntityConfiguration(IAvdeccEntity entity)
    {
        var listenerConfiguration =
            entity.IsListener ? GetCurrentListenerConfiguration(entity.EntityId) : null;
        var talkerConfiguration = entity.IsTalker ? GetCurrentTalkerConfiguration(entity) : null;

        var configuration = new EntityConfiguration(listenerConfiguration, talkerConfiguration)
        {
            EntityName = entity.Name
        };

        return configuration;
    }

    /// <summary>
    /// Copies the connection list into a new list, so edits made by callers do not change the
    /// datastore's own collection.
    /// </summary>
    private ListenerConfiguration GetCurrentListenerConfiguration(ulong entityId)
    {
        var connections = new List<IAvdeccConnection>(_connectionsDataStore.GetListenerConnections(entityId));
        var mappings = _channelMappingsDataStore.GetInputMappingsForEntity(entityId);
        return new ListenerConfiguration(connections, new HashSet<ChannelMapping>(mappings));
    }

    /// <summary>
    /// Output channel mappings are included only when the entity supports dynamic output mapping;
    /// otherwise an empty set is sent.
    /// </summary>
    private TalkerConfiguration GetCurrentTalkerConfiguration(IAvdeccEntity entity)
    {
        IReadOnlyCollection<ChannelMapping> outputChannelMappings = Array.Empty<ChannelMapping>();
        if (entity.DynamicOutputMappingSupported)
            outputChannelMappings = _channelMappingsDataStore.GetOutputMappingsForEntity(entity.EntityId);
        
        // Presentation times are taken per output stream index from the stored MSRP accumulated
        // latency.
        var streamInfo = _streamInfoDataStore.GetOutputStreamDynamicInfo(entity.EntityId);
        return new TalkerConfiguration
        {
            ChannelMappings = new HashSet<ChannelMapping>(outputChannelMappings),
            PresentationTimes = streamInfo.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.MsrpAccumulatedLatency),
        };
    }

    /// <summary>
    /// Builds the listener configuration that results from one bind: any existing connection on the
    /// target input stream or its redundant partner is replaced by the new connection and, if the
    /// input is redundant, by a matching partner connection.
    /// </summary>
    private ListenerConfiguration CreateBindListenerConfiguration(IAvdeccConnection avdeccConnection)
    {
        if (avdeccConnection.ListenerEntityId == avdeccConnection.TalkerEntityId)
            throw new ArgumentException("Bind listener to itself is forbidden");

        var listeningEntity = GetEntity(avdeccConnection.ListenerEntityId) ??
                              throw new EntityNotFoundException(avdeccConnection.ListenerEntityId);

        var inputStream =
            listeningEntity.InputStreams.FirstOrDefault(s => s.Index == avdeccConnection.ListenerStreamIndex) ??
            throw new ArgumentException("No such input stream");

        var talkingEntity = GetEntity(avdeccConnection.TalkerEntityId) ??
                            throw new EntityNotFoundException(avdeccConnection.TalkerEntityId);

        var outputStream =
            talkingEntity.OutputStreams.FirstOrDefault(s => s.Index == avdeccConnection.TalkerStreamIndex) ??
            throw new ArgumentException("No such output stream");

        var redundantInput = FindRedundantStream(listeningEntity.InputStreams, inputStream);
        var redundantOutput = FindRedundantStream(talkingEntity.OutputStreams, outputStream);

        var listenerConfiguration = GetCurrentListenerConfiguration(avdeccConnection.ListenerEntityId);

        // ToList takes a snapshot, so removing from Connections inside the loop does not disturb
        // the enumeration.
        foreach (var connection in listenerConfiguration.Connections.ToList()
                     .Where(c => c.ListenerStreamIndex == avdeccConnection.ListenerStreamIndex ||
                                 redundantInput is not null && c.ListenerStreamIndex == redundantInput.Index))
            listenerConfiguration.Connections.Remove(connection);

        listenerConfiguration.Connections.Add(avdeccConnection);

        // If the talker has a redundant output the partner input is wired to it; otherwise the
        // partner gets a connection with talker id 0 and stream 0 in Unknown status, which still
        // clears whatever that partner was bound to.
        if (redundantInput is not null)
            if (redundantOutput is not null)
                listenerConfiguration.Connections.Add(new AvdeccConnection(
                    avdeccConnection.ListenerEntityId, redundantInput.Index,
                    avdeccConnection.TalkerEntityId, redundantOutput.Index));
            else
                listenerConfiguration.Connections.Add(new AvdeccConnection(
                    avdeccConnection.ListenerEntityId, redundantInput.Index,
                    0, 0)
                    { Status = IAvdeccConnection.AvdeccConnectionStatus.Unknown });

        return listenerConfiguration;
    }


    /// <summary>
    /// Marks the stream and every redundant partner for unbinding in the current configuration,
    /// then pushes it; the cast assumes the entity is a listener, which the input stream lookup
    /// above supports.
    /// </summary>
    public void UnbindListener(ulong entityId, ushort streamIndex)
    {
        _debugLogger?.DebugLog(entityId, $"UnbindListener {streamIndex}");
        
        var entity = GetEntity(entityId) ??
                     throw new EntityNotFoundException(entityId);

        var avdeccStream = entity.InputStreams.FirstOrDefault(s => s.Index == streamIndex) ??
                           throw new ArgumentException("No such input stream");

        var configuration = GetCurrentEntityConfiguration(entity);
        (configuration.ListenerConfiguration as ListenerConfiguration)!.MarkToUnbind(entityId, streamIndex);

        foreach (var index in avdeccStream.RedundantStreamIndexes)
            (configuration.ListenerConfiguration as ListenerConfiguration)!.MarkToUnbind(entityId, index);

        SetEntityConfiguration(entityId, configuration);
    }

    /// <summary>
    /// Must be called before any bind or configuration read, since the field starts as null!.
    /// </summary>
    internal void SetAvdeccConnectionsDataStore(IInternalAvdeccConnectionsDataStore connectionsDataStore)
    {
        _connectionsDataStore = connectionsDataStore;
    }

    /// <summary>
    /// Must be called before configuration reads, since the field starts as null!.
    /// </summary>
    internal void SetChannelMappingsDataStore(IChannelMappingsDataStore channelMappingsDataStore)
    {
        _channelMappingsDataStore = channelMappingsDataStore;
    }

    /// <summary>
    /// Returns " (p)" for a redundant stream on the primary interface, " (s)" for one on the
    /// secondary, and an empty suffix when updateRedundant is false, the stream is missing or
    /// non-redundant, or its interface is beyond the secondary.
    /// </summary>
    private string GetStreamNameSuffix(bool updateRedundant, ICollection<IAvdeccStream> streams, ushort index)
    {
        if (!updateRedundant)
            return string.Empty;

        var stream = streams.FirstOrDefault(s => s.Index == index);
        if (stream is null || stream.RedundantStreamIndexes.Count == 0 || stream.AvbInterfaceIndex > (uint)ControllerIndex.Secondary)
            return string.Empty;
        
        if (stream.AvbInterfaceIndex != (uint)ControllerIndex.Primary)
            return " (s)";
        return " (p)";
    }

    /// <summary>
    /// Unknown entity or output stream throws before any change is pushed.
    /// </summary>
    public void SetOutputStreamPresentationTime(ulong entityId, ushort streamIndex, uint presentationTime)
    {
        _debugLogger?.DebugLog(entityId, $"SetOutputStreamPresentationTime {streamIndex} {presentationTime}ns");
        var entity = GetEntity(entityId) ?? throw new EntityNotFoundException(entityId);

        var outputStream = entity.OutputStreams.FirstOrDefault(s => s.Index == streamIndex);
        if (outputStream is null)
            throw new StreamNotFoundException();

        var currentConfiguration = GetCurrentEntityConfiguration(entity);
        // The talker part is replaced by one holding only this stream's time; other talker values
        // read into the current configuration are not carried into it.
        currentConfiguration.TalkerConfiguration = new TalkerConfiguration
        {
            PresentationTimes = new Dictionary<ushort, uint> { { streamIndex, presentationTime } }
        };

        SetEntityConfiguration(entityId, currentConfiguration);
    }

    /// <summary>
    /// With updateRedundant, the redundant partners are renamed too, each with its interface
    /// suffix; for example "Mic" on a primary stream and its secondary partner becomes "Mic (p)"
    /// and "Mic (s)".
    /// </summary>
    public void SetInputStreamName(ulong entityId, ushort streamIndex, string name, bool updateRedundant)
    {
        _debugLogger?.DebugLog(entityId, $"SetInputStreamName {streamIndex} {name}");
        PerformActionForDiscoveredEntity(entityId, (ctrl, entity) =>
        {
            var stream = entity.InputStreams.FirstOrDefault(s => s.Index == streamIndex) ??
                         throw new StreamNotFoundException();

            var streamIndexesToRename = new List<ushort> { streamIndex };
            if (updateRedundant)
                streamIndexesToRename.AddRange(stream.RedundantStreamIndexes);

            // An empty name clears every listed stream without a suffix; without updateRedundant
            // only the given stream is renamed and no suffix is added.
            foreach (var index in streamIndexesToRename)
                ctrl.SetInputStreamName(entityId, index,
                    name == string.Empty
                        ? string.Empty
                        : name + GetStreamNameSuffix(updateRedundant, entity.InputStreams, index));
        });
    }

    /// <summary>
    /// Same procedure as SetInputStreamName, applied to output streams and their redundant
    /// partners.
    /// </summary>
    public void SetOutputStreamName(ulong entityId, ushort streamIndex, string name, bool updateRedundant)
    {
        _debugLogger?.DebugLog(entityId, $"SetOutputStreamName {streamIndex} {name}");
        PerformActionForDiscoveredEntity(entityId, (ctrl, entity) =>
        {
            var stream = entity.OutputStreams.FirstOrDefault(s => s.Index == streamIndex)
                         ?? throw new StreamNotFoundException();

            var streamIndexesToRename = new List<ushort> { streamIndex };
            if (updateRedundant)
                streamIndexesToRename.AddRange(stream.RedundantStreamIndexes);

            foreach (var index in streamIndexesToRename)
                ctrl.SetOutputStreamName(entityId, index,
                    name == string.Empty
                        ? string.Empty
                        : name + GetStreamNameSuffix(updateRedundant, entity.OutputStreams, index));
        });
    }

    /// <summary>
    /// Makes the entity the clock reference of the domain: it must have a CRF output on the primary
    /// interface, its own redundant media inputs are unbound, and then every other Milan entity is
    /// bound to its CRF output.
    /// </summary>
    public void SelectClockDomainReference(ulong referenceEntityId, ushort domainIndex)
    {
        _debugLogger?.DebugLog(referenceEntityId, $"SelectClockDomainReference");
        _logger.Info("Select clockDomain Leader " + Utils.EntityIdToHex(referenceEntityId));

        var referenceEntity = GetEntity(referenceEntityId) ?? throw new EntityNotFoundException(referenceEntityId);
        if (referenceEntity.OutputStreams.FirstOrDefault(s =>
                s.AvbInterfaceIndex == (uint)ControllerIndex.Primary && s.IsCRFStream()) is null)
            throw new StreamNotFoundException("Entity could not be ClockDomain Reference");

        var configuration = GetCurrentEntityConfiguration(referenceEntity);

        // Only PrecompiledRedundantMedia connections are marked for unbinding; other listener
        // connections stay in the pushed configuration.
        if (configuration.ListenerConfiguration is not null)
            foreach (var connection in configuration.ListenerConfiguration.Connections
                         .Where(c => c.ConnectionType == AvdeccConnectionType.PrecompiledRedundantMedia).ToList())
                (configuration.ListenerConfiguration as ListenerConfiguration)!.MarkToUnbind(referenceEntityId,
                    connection.ListenerStreamIndex);

        var changedClockDomain = referenceEntity.ClockDomains.FirstOrDefault(cd => cd.Index == domainIndex);
        // The clock source is changed to the domain's internal source only when the selected
        // source is not flagged to be kept; if the domain index is not found the clock source is
        // left as read.
        if (changedClockDomain is not null && !changedClockDomain.SelectedClockSource.KeepWhenSelectingAsMaster)
            configuration.ClockSource =
                changedClockDomain.ClockSources.Find(cs => cs is InternalClockSource);

        SetEntityConfiguration(referenceEntityId, configuration);

        // Non-Milan entities and the reference itself are excluded, so the reference never binds
        // to its own CRF stream.
        var followers = GetDiscoveredAvdeccEntities().Where(e =>
            e.Milan != MilanConformance.None && e.EntityId != referenceEntityId);

        _logger.Info("Followers to apply: \n   " +
                     string.Join('\n', followers.Select(f => "   " + Utils.EntityIdToHex(f.EntityId))));

        foreach (var follower in followers)
            SetClockDomainReference(referenceEntity, follower, domainIndex);
    }

    /// <summary>
    /// The interface index selects the controller directly; a value past the secondary throws from
    /// the list indexer.
    /// </summary>
    public bool LoadVirtualEntities(ushort interfaceIndex, string path, bool binary)
    {
        _debugLogger?.DebugLog($"LoadVirtualEntities");
        return _controllers[interfaceIndex].LoadVirtualEntities(path, binary);
    }

    public bool LoadVirtualEntity(ushort index, string path, bool binary)
    {
        return _controllers[index].LoadVirtualEntity(path, binary);
    }

    public void UnloadVirtualEntities(ushort index, List<ulong> entityIdList)
    {
        foreach (var entityId in entityIdList)
        {
            _debugLogger?.DebugLog(entityId, $"UnloadVirtualEntity");
            _controllers[index].UnloadVirtualEntity(entityId);
        }
    }

    public bool ExportFullNetworkState(ushort index, string path, bool binary)
    {
        return _controllers[index].ExportFullNetworkState(path, binary);
    }

    /// <summary>
    /// Previews are read through the primary controller for any interface index passed in.
    /// </summary>
    public List<PreloadEntityPreview> PreloadNetworkState(ushort interfaceIndex, string tempPath)
    {
        var preloadedPreviews = _controllers[(int)ControllerIndex.Primary].PreloadEntities(tempPath);
        return preloadedPreviews.Select(kvp => kvp.Value.Preview).ToList();
    }

    /// <summary>
    /// Maps each live entity id to the id of the configuration it should receive; the file is
    /// re-read through the primary controller rather than reusing earlier previews.
    /// </summary>
    public void SubmitLoadNetworkState(int interfaceIndex, string tempPath,
        Dictionary<ulong, ulong> entityIdToConfigurationEntityId)
    {
        var preloadedData = _controllers[(int)ControllerIndex.Primary].PreloadEntities(tempPath);

        // Every requested configuration id is checked before anything is queued, so one missing id
        // means no entity is changed.
        foreach (var configurationEntityId in entityIdToConfigurationEntityId.Values)
            if (!preloadedData.ContainsKey(configurationEntityId))
                throw new AvdeccControllerException($"Missing configuration for id={configurationEntityId}");

        foreach (var (entityId, configId) in entityIdToConfigurationEntityId)
        {
            // The reverse map turns configuration ids back into live ids; two live entities mapped
            // to the same configuration id make ToDictionary throw ArgumentException.
            var dataToSave =
                ReplaceListeners(preloadedData[configId], entityIdToConfigurationEntityId.ToDictionary(kvp => kvp.Value, kvp => kvp.Key));
            _loadEntityDataStateMachine.ApplyEntityData(entityId, dataToSave);
        }

        // ApplyEntityData only queues work; processing starts after all entities are queued.
        _loadEntityDataStateMachine.StartProcessing();
    }

    /// <summary>
    /// Rewrites listener connections in place from configuration ids to live ids; the same object
    /// is returned, not a copy.
    /// </summary>
    private PreloadedEntityData ReplaceListeners(PreloadedEntityData preloadedEntityData, Dictionary<ulong, ulong> configurationEntityIdToEntityId)
    {
        if (preloadedEntityData.EntityConfiguration?.ListenerConfiguration is not null)
        {
            var replacedConnections = new List<IAvdeccConnection>();
            foreach (var connection in preloadedEntityData.EntityConfiguration.ListenerConfiguration.Connections)
            {
                // Talkers outside the loaded set keep their id, so a connection to an unmapped
                // talker B still points at B after the load.
                var talkerEntityId = configurationEntityIdToEntityId.GetValueOrDefault(connection.TalkerEntityId, connection.TalkerEntityId);
                
                // The listener id must be in the map, otherwise the indexer throws
                // KeyNotFoundException.
                replacedConnections.Add(new AvdeccConnection(
                    configurationEntityIdToEntityId[connection.ListenerEntityId],
                    connection.ListenerStreamIndex,
                    talkerEntityId,
                    connection.TalkerStreamIndex,
                    connection.ConnectionType));
            }
            
            // Connections are rebuilt into a separate list first, so the collection is not
            // modified while it is enumerated.
            preloadedEntityData.EntityConfiguration.ListenerConfiguration.Connections.Clear();
            foreach (var connection in replacedConnections)
                preloadedEntityData.EntityConfiguration.ListenerConfiguration.Connections.Add(connection);
        }

        return preloadedEntityData;
    }

    /// <summary>
    /// Uses the first controller whose copy of the entity carries firmware-upgrade information; an
    /// entity seen without that information anywhere also ends in EntityNotFoundException.
    /// </summary>
    public Task PerformFirmwareUpgrade(ulong entityId, byte[] bytes,
        IProgress<FirmwareUpgradeProgressData> progressHandle,
        CancellationToken cancellationToken = default)
    {
        foreach (var ctrl in _controllers)
        {
            var discoveredEntity = ctrl.GetEntity(entityId);
            if (discoveredEntity is not null && discoveredEntity.FirmwareUpgrade is not null)
            {
                return ctrl.PerformFirmwareUpgrade(entityId, discoveredEntity.FirmwareUpgrade, bytes, progressHandle,
                    cancellationToken);
            }
        }

        throw new EntityNotFoundException(entityId);
    }

    /// <summary>
    /// Sends to the first controller that sees the entity; when none does, the call returns without
    /// error and nothing is sent.
    /// </summary>
    public void SetEntityConfiguration(ulong entityId, IEntityConfiguration configuration)
    {
        _logger.Info($"SetEntityConfiguration {Utils.EntityIdToHex(entityId)} {configuration}");
        foreach (var ctrl in _controllers)
        {
            if (ctrl.GetEntity(entityId) is not null)
            {
                ctrl.SetEntityConfiguration(entityId, configuration);
                return;
            }
        }
    }

    /// <summary>
    /// Unlike SetEntityConfiguration, every controller is reset, whether or not it currently sees
    /// the entity.
    /// </summary>
    public void ResetEntityConfiguration(ulong entityId)
    {
        foreach (var ctrl in _controllers)
            ctrl.ResetEntityConfiguration(entityId);
    }

    /// <summary>
    /// Binds the follower's CRF input to the reference's CRF output and switches the follower's
    /// first clock domain to that stream; the interfaces used are the first interface each entity
    /// was discovered on.
    /// </summary>
    private void SetClockDomainReference(IAvdeccEntity reference, IAvdeccEntity follower, ushort domainIndex)
    {
        _logger.Info($"SetClockDomainReference {Utils.EntityIdToHex(follower.EntityId)}: {Utils.EntityIdToHex(reference.EntityId)}:");
        if (reference.EntityId != follower.EntityId)
        {
            var followerAvbInterface = follower.DiscoveredInterfaces.First();
            var referenceAvbInterface = reference.DiscoveredInterfaces.First();

            // A redundant follower is always bound on its primary interface, whatever interface it
            // was discovered on first.
            if (follower.IsRedundant)
            {
                followerAvbInterface = (ushort)ControllerIndex.Primary;
            }
            
            var referenceCrfOutput = reference.OutputStreams.FirstOrDefault(s => s.AvbInterfaceIndex == referenceAvbInterface && s.IsCRFStream());
            var followerCrfStream = follower.InputStreams.FirstOrDefault(s =>
                s.AvbInterfaceIndex == followerAvbInterface && s.IsCRFStream());

            // A reference without a CRF output on its first interface is logged as an error and
            // the follower is left unchanged.
            if (referenceCrfOutput is null)
            {
                _logger.Error($"Could not find CRF stream for reference {Utils.EntityIdToHex(reference.EntityId)} on AvbInterface {referenceAvbInterface}");
                return;
            }
            
             // A follower with no CRF input on the chosen interface is skipped silently.
             if (followerCrfStream is not null)
             {
                var avdeccConnection = new AvdeccConnection(follower.EntityId, followerCrfStream.Index, 
                    reference.EntityId, referenceCrfOutput.Index);
                        
                var followerConfiguration = GetCurrentEntityConfiguration(follower);
                followerConfiguration.ListenerConfiguration = CreateBindListenerConfiguration(avdeccConnection);
                // First throws InvalidOperationException if the first clock domain has no stream
                // clock source for that CRF input.
                followerConfiguration.ClockSource = follower.ClockDomains.First()
                    .ClockSources.First(cs => cs is StreamClockSource scs && scs.StreamIndex == followerCrfStream.Index);

                var connections = string.Join("\n",
                    followerConfiguration.ListenerConfiguration.Connections.ToList()
                        .ConvertAll(c =>
                            $"  {c.ListenerStreamIndex} < {Utils.EntityIdToHex(c.TalkerEntityId)} {c.TalkerStreamIndex} {c.Status}"));
                
                _logger.Info($"BIND SetClockDomainLeader {Utils.EntityIdToHex(avdeccConnection.ListenerEntityId)} {followerCrfStream.Index}\nConnections:\n{connections}");
                SetEntityConfiguration(follower.EntityId, followerConfiguration);
            }
        }
    }

    /// <summary>
    /// Checks every id up front so the mapping methods change nothing when any entity is unknown.
    /// </summary>
    private void ThrowIfAnyEntityNotFound(List<ulong> entityIdList)
    {
        foreach (var id in entityIdList)
        {
            if (GetEntity(id) is null)
                throw new EntityNotFoundException(id);
        }
    }

    public void RemoveStreamPortInputAudioMappings(List<ulong> entityIdList, RelativeChannelMapping mapping)
    {
        _logger.Debug($"RemoveStreamPortInput {string.Join(", ",entityIdList.Select(id => Utils.EntityIdToHex(id)))} {mapping}");
        ThrowIfAnyEntityNotFound(entityIdList);

        foreach (var entityId in entityIdList)
        {
            var entity = GetEntity(entityId)!;
            var configuration = GetCurrentEntityConfiguration(entity);

            // Only the first mapping with the requested cluster index is removed; the
            // ListenerConfiguration! assumes every entity in the list is a listener.
            var mappingToRemove =
                configuration.ListenerConfiguration!.ChannelMappings.FirstOrDefault(m =>
                    m.ClusterIndex == mapping.ClusterIndex);

            _debugLogger?.DebugLog(entityId, $"RemoveStreamPortInput {mappingToRemove}");

            if (mappingToRemove is not null)
            {
                configuration.ListenerConfiguration.ChannelMappings.Remove(mappingToRemove);

                SetEntityConfiguration(entityId, configuration);
            }
        }
    }

    /// <summary>
    /// Replaces, per entity, any mapping for the same cluster with the new one, converting the
    /// relative mapping with the cluster's AVB index.
    /// </summary>
    public void AddStreamPortInputAudioMappings(List<ulong> entityIdList, RelativeChannelMapping mapping)
    {
        _logger.Debug($"AddStreamPortInput {string.Join(", ",entityIdList.Select(id => Utils.EntityIdToHex(id)))} {mapping}");
        ThrowIfAnyEntityNotFound(entityIdList);

        foreach (var entityId in entityIdList)
        {
            var entity = GetEntity(entityId)!;
            var configuration = GetCurrentEntityConfiguration(entity);

            var mappingToUpdate =
                configuration.ListenerConfiguration!.ChannelMappings.FirstOrDefault(m =>
                    m.ClusterIndex == mapping.ClusterIndex);

            // The removal happens only in the local copy; if the cluster lookup fails below,
            // nothing is pushed for this entity.
            if (mappingToUpdate is not null)
                configuration.ListenerConfiguration.ChannelMappings.Remove(mappingToUpdate);

            var cluster = _audioClusterDataStore.GetInputAudioClusterByGlobalIndex(entityId, mapping.ClusterIndex);

            // An entity without that input cluster is skipped and the remaining entities are still
            // processed.
            if (cluster is null)
                continue;

            _debugLogger?.DebugLog(entityId, $"AddStreamPortInputAudioMappings {mapping}");

            configuration.ListenerConfiguration.ChannelMappings.Add(new ChannelMapping(mapping, cluster.AvbIndex));
            SetEntityConfiguration(entityId, configuration);
        }
    }

    /// <summary>
    /// Output mappings go straight to the controller instead of through SetEntityConfiguration.
    /// </summary>
    public void SetStreamPortOutputAudioMappings(ulong entityId, IEnumerable<RelativeChannelMapping> mappings)
    {
        PerformActionForDiscoveredEntity(entityId, (ctrl, entity) =>
        {
            // Drops any exclusive lock this service took through RequestExclusiveAccess before the
            // mapping command is sent.
            ReleaseExclusiveAccess(entityId);

            _debugLogger?.DebugLog(entityId, $"SetStreamPortOutputAudioMappings");
            // Select is lazy, so each cluster lookup runs when the controller enumerates the
            // mappings, not here.
            ctrl.SetStreamPortOutputAudioMappings(entityId, mappings.Select(m =>
            {
                var cluster =
                    _audioClusterDataStore.GetOutputAudioClusterByGlobalIndex(entityId, m.ClusterIndex);
                return new ChannelMapping(m, cluster.AvbIndex);
            }));
        });
    }

    /// <summary>
    /// True when the first audio unit supports the target rate but runs at another rate, or when
    /// any output stream needs a format change; currentFormats must contain every output stream
    /// index.
    /// </summary>
    private bool DeviceRequireChangeOfSamplingRate(IAvdeccEntity device, uint samplingRate)
    {
        var audioUnit = device.AudioUnits[0];
        var inChange = audioUnit.SampleRates.Contains(samplingRate) &&
                       audioUnit.CurrentFrequency != samplingRate;
        
        var currentFormats = _streamInfoDataStore.GetOutputStreamFormats(device.EntityId);

        var outChange = device.OutputStreams.Any(stream =>
            StreamOutputFormatChangeRequired(samplingRate, currentFormats[stream.Index], stream.Formats));

        return inChange || outChange;
    }

    /// <summary>
    /// True when some supported AAF format has the target rate and the current format is not AAF or
    /// runs at a different rate; for example current AAF 48 kHz with a 96 kHz AAF option and a 96
    /// kHz target gives true, while a 48 kHz target gives false.
    /// </summary>
    private bool StreamOutputFormatChangeRequired(uint samplingRate, ulong currentFormat,
        IEnumerable<ulong> supportedFormats)
    {
        return supportedFormats.Any(format =>
                   StreamFormatHelper.IsAAF(format) && StreamFormatHelper.GetAAFSamplingRate(format) == samplingRate) &&
               (!StreamFormatHelper.IsAAF(currentFormat) ||
                StreamFormatHelper.GetAAFSamplingRate(currentFormat) != samplingRate);
    }

    /// <summary>
    /// Only discovered Milan entities whose ids are keys of samplingRates are touched; other ids
    /// are ignored without error.
    /// </summary>
    public void SetSampligRates(Dictionary<ulong, uint> samplingRates, bool restoreConnections = true)
    {
        var s = string.Join(", ", samplingRates
            .Select(kvp => $"{Utils.EntityIdToHex(kvp.Key)}: {kvp.Value}kHz"));
        _logger.Debug($"SetSamplingRates {s} restoreConnections={restoreConnections}");
        
        var requestedEntities = GetDiscoveredAvdeccEntities()
            .Where(e => e.Milan != MilanConformance.None && samplingRates.Keys.Contains(e.EntityId));

        var connections = new List<IAvdeccConnection>();
        // All requested entities are device-locked, even a single one, before any unbinding or
        // rate change.
        PerformOnLockedEntities(requestedEntities.Select(e => e.EntityId), () =>
        {
            _logger.Info($"SetSamplingRate - unbind");
            var entitiesToUnbind = requestedEntities.Where(e =>
                DeviceRequireChangeOfSamplingRate(e, samplingRates[e.EntityId]));
            // Only entities that actually need a change are unbound; the connections they had are
            // kept for restoring afterwards.
            connections = UnbindEntities(entitiesToUnbind);

            foreach (var entity in entitiesToUnbind)
            {
                var samplingRate = samplingRates[entity.EntityId];
                _logger.Info(
                    $"SetSamplingRate - set AudioUnit SR ({samplingRate}) and Stream_output formats ");
                _debugLogger?.DebugLog(entity.EntityId, $"SetSamplingRate");
                SetSamplingRateAndOutStreamFormat(samplingRate, entity);
            }
        }, false);

        // Restoring runs after the device locks are released; with restoreConnections false the
        // removed connections are dropped.
        if (restoreConnections)
            RestoreConnections(connections);
    }
    
    /// <summary>
    /// Applies one rate to every id; a duplicated id makes ToDictionary throw before anything
    /// changes.
    /// </summary>
    public void SetSamplingRate(uint samplingRate, IEnumerable<ulong> entityIdList)
    {
        _logger.Info($"SetSamplingRate {samplingRate}");
        SetSampligRates(entityIdList.ToDictionary(e => e, _ => samplingRate));
    }

    /// <summary>
    /// Changes the first audio unit's rate when needed, then sets a matching format on every output
    /// stream that needs one.
    /// </summary>
    private void SetSamplingRateAndOutStreamFormat(uint samplingRate, IAvdeccEntity entity)
    {
        var audioUnit = entity.AudioUnits[0];
        // A unit with a sampling rate converter keeps its current rate; only the stream formats
        // are changed.
        if (audioUnit.CurrentFrequency != samplingRate && !audioUnit.SupportsSamplingRateConverter)
        {
            PerformActionForDiscoveredEntity(entity.EntityId, (ctrl, _) => 
                ctrl.SetAudioUnitSamplingRate(entity.EntityId, 0, samplingRate));
        }

        var currentFormats = _streamInfoDataStore.GetOutputStreamFormats(entity.EntityId);
        
        var changedStreamOutputs = new HashSet<ushort>();
        
        var requiredSamplingRateStreamOutputs =
            entity.OutputStreams.Where(s => StreamOutputFormatChangeRequired(samplingRate, currentFormats[s.Index], s.Formats));
        
        foreach (var streamOutput in requiredSamplingRateStreamOutputs)
        {
            // Redundant pairs get a single format command: if streams 0 and 1 are partners and
            // both need a change, 0 is set and 1 is skipped because its partner is already in the
            // set.
            if (!streamOutput.RedundantStreamIndexes.Any(changedStreamOutputs.Contains))
            {
                PerformActionForDiscoveredEntity(entity.EntityId, (ctrl, _) =>
                {
                    var format = FindStreamFormatMatchingSampleRate(streamOutput.Formats,
                        currentFormats[streamOutput.Index], samplingRate);
                    ctrl.SetOutputStreamFormat(entity.EntityId, streamOutput.Index, format);
                });
                changedStreamOutputs.Add(streamOutput.Index);
            }
        }
    }
    

    /// <summary>
    /// Collects every connection that UnbindAllStreams reports removing, across all the given
    /// entities, for later restoring.
    /// </summary>
    private List<IAvdeccConnection> UnbindEntities(IEnumerable<IAvdeccEntity> entitiesToUnbind)
    {
        var connections = new List<IAvdeccConnection>();
        
        foreach (var entityId in entitiesToUnbind.Select(e => e.EntityId))
        {
            PerformActionForDiscoveredEntity(entityId, (ctrl, _) =>
            {
                connections.AddRange(ctrl.UnbindAllStreams(entityId));
            });
        }

        return connections;
    }

    /// <summary>
    /// Groups connections by listener and pushes, per listener, a configuration whose connections
    /// are exactly that group plus its current input mappings.
    /// </summary>
    private void RestoreConnections(List<IAvdeccConnection> connections)
    {
        var bindingReferences = new Dictionary<ulong, List<IAvdeccConnection>>();
        foreach (var connection in connections)
        {
            if (!bindingReferences.TryGetValue(connection.ListenerEntityId, out var value))
            {
                value = new List<IAvdeccConnection>();
                bindingReferences[connection.ListenerEntityId] = value;
            }

            value.Add(connection);
        }

        foreach (var (listenerId, listenerConnections) in bindingReferences)
        {
            // Listeners that disappeared while unbound are skipped, so their connections are not
            // restored.
            var entity = GetEntity(listenerId);
            if (entity is not null)
            {
                var configuration = GetCurrentEntityConfiguration(entity);
                var channelMappings =
                    new HashSet<ChannelMapping>(_channelMappingsDataStore.GetInputMappingsForEntity(listenerId));

                configuration.ListenerConfiguration =
                    new ListenerConfiguration(listenerConnections, channelMappings);

                SetEntityConfiguration(listenerId, configuration);
            }
        }
    }

    /// <summary>
    /// Returns an AAF format at the target rate, preferring the current format's channel count,
    /// falling back to the highest such value, and 0 when none is supported.
    /// </summary>
    private ulong FindStreamFormatMatchingSampleRate(ICollection<ulong> formats, ulong currentFormat,
        uint samplingRate)
    {
        var format = 0ul;
        
        var matchingSampleRateFormats = formats.Where(f =>
            StreamFormatHelper.IsAAF(f) && StreamFormatHelper.GetAAFSamplingRate(f) == samplingRate);

        // A non-AAF current format skips channel matching; for example current AAF 8 channels at
        // 48 kHz with 96 kHz options of 8 and 2 channels picks the 8-channel one.
        if (StreamFormatHelper.IsAAF(currentFormat))
            format = matchingSampleRateFormats.FirstOrDefault(
                f => StreamFormatHelper.GetAAFChannelNumber(f) ==
                     StreamFormatHelper.GetAAFChannelNumber(currentFormat));

        // Reached when the current format is not AAF or no option has its channel count; Max
        // compares the raw format values.
        if (format == 0 && matchingSampleRateFormats.Any())
            return matchingSampleRateFormats.Max();

        return format;
    }

    /// <summary>
    /// Locks through the first controller that sees the entity; if the lock is refused, nothing is
    /// recorded and no error is raised.
    /// </summary>
    public void RequestExclusiveAccess(ulong entityId)
    {
        PerformActionForDiscoveredEntity(entityId, (ctrl, _) =>
        {
            if (ctrl.Lock(entityId))
                _lockingControllersForEntity[entityId] = ctrl;
        });
    }

    /// <summary>
    /// A no-op when no exclusive lock was recorded for the entity.
    /// </summary>
    public void ReleaseExclusiveAccess(ulong entityId)
    {
        if (_lockingControllersForEntity.Remove(entityId, out var ctrl))
            ctrl.Unlock(entityId);
    }

    /// <summary>
    /// Called after EntityOffline is raised, once no controller still sees the entity.
    /// </summary>
    private void ResetConfigurationsWhenEntityOffline(ulong entityId)
    {
        foreach (var ctrl in _controllers)
            ctrl.ResetEntityConfiguration(entityId);
    }

    /// <summary>
    /// Sent through the first controller that sees the entity; unknown ids throw
    /// EntityNotFoundException.
    /// </summary>
    public void Reboot(ulong entityId)
    {
        PerformActionForDiscoveredEntity(entityId, (ctrl, _) => ctrl.Reboot(entityId));
    }
    
    /// <summary>
    /// Takes both controllers offline but leaves their event subscriptions in place.
    /// </summary>
    public void Stop()
    {
        foreach (var ctrl in _controllers)
            ctrl.SetOffline();
    }
    
    /// <summary>
    /// Until this is called the debug logger is null and every debug log call is skipped.
    /// </summary>
    public void SetDebugLogger(IMessageCenterDebugLogger debugLogger)
    {
        _debugLogger = debugLogger;
    }
    
    /// <summary>
    /// Both pending-state queries read from the state machine fed by SubmitLoadNetworkState.
    /// </summary>
    public Dictionary<ulong, PendingOperationState> GetPendingOperationStates()
    {
        return _loadEntityDataStateMachine.GetPendingOperationStates();
    }
    
    public PendingOperationState GetPendingOperationState(ulong id)
    {
        return _loadEntityDataStateMachine.GetPendingOperationState(id);
    }

    /// <summary>
    /// Both datastores are set after construction through the internal setters and are null until
    /// then.
    /// </summary>
    private IInternalAvdeccConnectionsDataStore _connectionsDataStore = null!;
    private IChannelMappingsDataStore _channelMappingsDataStore = null!;

    private IMessageCenterDebugLogger? _debugLogger;
    
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Static, so the bind, lock and sampling-rate paths are serialised across all instances in the
    /// process.
    /// </summary>
    private static readonly object _lockObject = new();
    private readonly IAvdeccStreamInfoDataStore _streamInfoDataStore;
    private readonly INetworkInterfacesDataStore _networkInterfacesDataStore;
    private readonly IAudioClusterDataStore _audioClusterDataStore;
    private readonly LoadEntityDataStateMachine _loadEntityDataStateMachine;
}
