/*
 * Keeps a thread-safe map, keyed by entity ID, of AvdeccEntity models built from controller
 * observer callbacks, and reports changes through the EntityDiscovered, EntityOffline and
 * EntityUpdated events. onEntityOnline adds an entity only when it is a talker or a listener, and
 * onEntityOffline or OnControllerOffline removes it. The change callbacks act only on entities
 * already in the map that pass IsMilanTalkerOrListener. They edit the stored model in place and
 * then raise EntityUpdated with the name of the changed IAvdeccEntity property. Readers get models
 * through GetEntity or a list built when they ask.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using ControllerService.Datastore;
using ControllerService.Datastore.Model;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using la.avdecc;
using la.avdecc.controller;
using la.avdecc.controller.model;
using la.avdecc.entity.model;
using NLog;
using ClockDomain = ControllerServiceModel.Datastore.Model.ClockDomain;
using ClockSource = ControllerServiceModel.Datastore.Model.ClockSource;

namespace DrasaZa
{
    public class LaAvdeccEntitiesDataStore : ControllerObserver, IAvdeccEntitiesDataStore
    {
        /// <summary>
        /// The only shared state. Controller callbacks write to it and readers query it, so every
        /// access goes through the concurrent dictionary's own methods.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, AvdeccEntity> _entitiesList = new ConcurrentDictionary<ulong, AvdeccEntity>();
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public event EventHandler<IAvdeccEntity> EntityDiscovered;
        public event EventHandler<ulong> EntityOffline;
        public event EventHandler<EntityUpdatedEventArgs> EntityUpdated;

        public override Logger Logger => _logger;

        /// <summary>
        /// Yields the concrete AvdeccEntity objects rather than the interface, so callers inside
        /// the assembly can change the stored models directly.
        /// </summary>
        internal ICollection<AvdeccEntity> GetAvdeccEntities()
        {
            return _entitiesList.Values;
        }

        public ReadOnlyCollection<IAvdeccEntity> GetDiscoveredAvdeccEntities()
        {
            // The list is built when called, so entities added or removed afterwards do not show
            // up in it.
            return _entitiesList.Values.Select(e => (IAvdeccEntity)e).ToList().AsReadOnly();
        }

        public IAvdeccEntity GetEntity(ulong entityId)
        {
            // Returns null for IDs never discovered, already removed, or skipped at discovery
            // because they were neither talker nor listener.
            return _entitiesList.TryGetValue(entityId, out var entity) ? entity : null;
        }

        /// <summary>
        /// Takes out one key per pass until the map is empty and raises EntityOffline for each one.
        /// For example, three stored entities give three events and an empty map.
        /// </summary>
        public override void OnControllerOffline()
        {
            while (!_entitiesList.IsEmpty)
            {
                var entityId = _entitiesList.Keys.First();
                _entitiesList.Remove(entityId, out var entity);
                EntityOffline?.Invoke(this, entityId);
            }
        }

        /// <summary>
        /// Exceptions from the checks or from building the model are logged and swallowed, so they
        /// do not reach the controller that invoked the callback.
        /// </summary>
        public override void onEntityOnline(Controller controller, ControlledEntity entity)
        {
            try
            {
                ulong entityId = GetEntityId(entity);
                _logger.Debug("onEntityOnline " + Utils.EntityIdToHex(entityId));
                // Entities that are neither talker nor listener never enter the map, so all later
                // change callbacks ignore them.
                if (IsTalker(entity) || IsListener(entity))
                {
                    var avdeccEntity = AvdeccEntity.CreateAvdeccEntity(entityId, entity);

                    // TryAdd does not replace an entry already stored under this ID.
                    _entitiesList.TryAdd(entityId, avdeccEntity);
                    EntityDiscovered?.Invoke(this, avdeccEntity);
                }
                else
                    _logger.Debug("entity " + Utils.EntityIdToHex(entityId) + " is not talker or listener");
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        public override void onEntityOffline(Controller controller, ControlledEntity entity)
        {
            var entityId = GetEntityId(entity);
            // EntityOffline is raised only when something was actually removed, so entities
            // skipped at discovery go offline without an event.
            if (_entitiesList.TryRemove(entityId, out var value))
            {
                EntityOffline?.Invoke(this, entityId);
            }
        }

        public override void onEntityNameChanged(Controller controller, ControlledEntity entity, AvdeccFixedString entityName)
        {
            var entityId = GetEntityId(entity);
            var name = entityName.toString();
            _logger.Info("entity " + Utils.EntityIdToHex(entityId) + " name " + name);

            // The name is written and the event raised only when the name differs, so repeated
            // identical notifications do nothing.
            if (_entitiesList.TryGetValue(entityId, out var avdeccEntity) && avdeccEntity.Name != name)
            {
                avdeccEntity.Name = name;
                EntityUpdated?.Invoke(this, new EntityUpdatedEventArgs(avdeccEntity, nameof(IAvdeccEntity.Name)));
            }
        }

        public override void onMediaClockChainChanged(Controller controller, ControlledEntity entity, ushort clockDomainIndex, MediaClockChainDeque mcChain)
        {
            // UpdateMediaClockReference is called only for a stored entity, and ClockDomains is
            // reported only when that call returns true.
            if (IsMilanTalkerOrListener(entity) &&
          GetEntity(GetEntityId(entity)) is AvdeccEntity avdeccEntity && avdeccEntity.UpdateMediaClockReference(clockDomainIndex, mcChain))
            {
                EntityUpdated?.Invoke(this,
                    new EntityUpdatedEventArgs(avdeccEntity,
                        nameof(IAvdeccEntity.ClockDomains)));
            }
        }

        public override void onClockSourceChanged(Controller controller, ControlledEntity entity, ushort clockDomainIndex, ushort clockSourceIndex)
        {
            var entityId = GetEntityId(entity);
            if (IsMilanTalkerOrListener(entity))
            {
                if (GetEntity(entityId) is AvdeccEntity avdeccEntity)
                {
                    _logger.Info($"entity {Utils.EntityIdToHex(entityId)} in clock domain {clockDomainIndex} clock source selected {clockSourceIndex}");
                    // A clock domain index that the stored model does not have is ignored.
                    var clockDomain = avdeccEntity.ClockDomains.FirstOrDefault(cd => cd.Index == clockDomainIndex);
                    if (clockDomain != null)
                    {
                        // The selected source comes from the entity's current dynamic model, not
                        // from the clockSourceIndex argument. First throws if no stored source has
                        // that index.
                        var clockDomainNode = entity.getClockDomainNode(entity.getCurrentConfigurationIndex(), clockDomainIndex);
                        clockDomain.SelectedClockSource = clockDomain.ClockSources.First(cs => cs.Index == clockDomainNode.dynamicModel.clockSourceIndex);
                        EntityUpdated?.Invoke(this,
                            new EntityUpdatedEventArgs(avdeccEntity,
                                nameof(IAvdeccEntity.ClockDomains)));
                    }

                }
            }
        }

        public override void onAvbInterfaceInfoChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, AvbInterfaceInfo info)
        {
            var entityId = GetEntityId(entity);

            if (IsMilanTalkerOrListener(entity))
            {
                if (GetEntity(entityId) is IAvdeccEntity avdeccEntity)
                {
                    // An interface index that is missing from the model, or not backed by
                    // AvbInterface, is logged as an error and nothing changes.
                    if (avdeccEntity.AvbInterfaces.TryGetValue(avbInterfaceIndex, out var iface)
                        && iface is AvbInterface avbInterface)
                    {
                        // The stored delay is overwritten only when the filter below accepts the
                        // new value, so small drifts are neither stored nor reported.
                        if (ShouldUpdatePropagationDelay(avbInterface.PropagationDeley, info.propagationDelay))
                        {
                            _logger.Info($"entity {Utils.EntityIdToHex(entityId)} onAvbInterfaceInfoChanged for avbInterface {avbInterfaceIndex}");
                            avbInterface.PropagationDeley = info.propagationDelay;
                            EntityUpdated?.Invoke(this, new EntityUpdatedEventArgs(avdeccEntity, nameof(IAvdeccEntity.AvbInterfaces)));
                        }
                    }
                    else
                    {
                        _logger.Error($"Could not find avbInterface {avbInterfaceIndex} in entity {Utils.EntityIdToHex(entityId)}");
                    }
                }
            }

            // Casting to long before subtracting stops uint wrap-around. Worked cases: stored 1000
            // and reported 1003 give a difference of 3, which is ignored. Stored 1000 and reported
            // 1010 give 10, which is accepted. Stored 0 and reported 1000 is accepted. Equal
            // values are never accepted.
            bool ShouldUpdatePropagationDelay(uint storedDelay, uint reportedDelay)
            {
                // ignore small propagation delay changes to prevent UI jitter
                return storedDelay != reportedDelay && (storedDelay == 0 /* initial request */
                                       || reportedDelay == 0  /* initial response */
                                       || Math.Abs((long)storedDelay - (long)reportedDelay) > 5);
            }
        }

        public override void onAsPathChanged(Controller controller, ControlledEntity entity, ushort avbInterfaceIndex, AsPath asPath)
        {
            var entityId = GetEntityId(entity);
            _logger.Info($"entity {Utils.EntityIdToHex(entityId)} onAsPathChanged for avbInterface {avbInterfaceIndex}");
            if (IsMilanTalkerOrListener(entity))
            {
                if (GetEntity(entityId) is AvdeccEntity avdeccEntity)
                {
                    if (avdeccEntity.AvbInterfaces.TryGetValue(avbInterfaceIndex, out var iface)
                        && iface is AvbInterface avbInterface)
                    {
                        // The AS path is applied and AvbInterfaces is reported on every callback,
                        // with no check for change.
                        avbInterface.UpdateAsPath(asPath);
                        EntityUpdated?.Invoke(this, new EntityUpdatedEventArgs(avdeccEntity, nameof(IAvdeccEntity.AvbInterfaces)));
                    }
                    else
                    {
                        _logger.Error($"Could not find avbInterface {avbInterfaceIndex} in entity {Utils.EntityIdToHex(entityId)}");
                    }
                }
            }
        }

        public override void onClockSourceNameChanged(Controller controller, ControlledEntity entity, ushort configurationIndex, ushort clockSourceIndex, AvdeccFixedString clockSourceName)
        {
            var entityId = GetEntityId(entity);
            _logger.Info($"entity {Utils.EntityIdToHex(entityId)} clock source name {clockSourceIndex} changed {clockSourceName.toString()}");
            if (IsMilanTalkerOrListener(entity))
            {
                if (GetEntity(entityId) is AvdeccEntity avdeccEntity)
                {
                    // Searches every clock domain and stops at the first source whose index
                    // matches. configurationIndex is not used in this search.
                    IClockSource clockSource = null;
                    foreach (ClockDomain cd in avdeccEntity.ClockDomains)
                    {
                        clockSource = cd.ClockSources.Find(cs => cs.Index == clockSourceIndex);
                        if (clockSource != null)
                            break;
                    }

                    if (clockSource is ClockSource cs)
                    {
                        string name = clockSourceName.toString();
                        // An empty name falls back to the localized description from the source's
                        // static model in the given configuration.
                        if (name.Length == 0)
                            name = entity.getLocalizedString(entity.getClockSourceNode(configurationIndex, clockSourceIndex).staticModel.localizedDescription).toString();
                        cs.Name = name;
                        EntityUpdated?.Invoke(this, new EntityUpdatedEventArgs(avdeccEntity, nameof(IAvdeccEntity.ClockDomains)));
                    }
                }
            }
        }

        public override void onAudioUnitSamplingRateChanged(Controller controller, ControlledEntity entity, ushort audioUnitIndex, SamplingRate samplingRate)
        {
            var entityId = GetEntityId(entity);
            _logger.Info($"entity {Utils.EntityIdToHex(entityId)} audio unit {audioUnitIndex} changed freq {samplingRate.getValue()}");
            // An audio unit index the stored model does not have is ignored. Otherwise
            // CurrentFrequency takes the raw sampling rate value.
            if (IsMilanTalkerOrListener(entity) && _entitiesList.TryGetValue(entityId, out var avdeccEntity)
                && avdeccEntity.AudioUnits.TryGetValue(audioUnitIndex, out var audioUnit))
            {
                audioUnit.CurrentFrequency = samplingRate.getValue();
                EntityUpdated?.Invoke(this, new EntityUpdatedEventArgs(avdeccEntity, nameof(IAvdeccEntity.AudioUnits)));
            }
        }

        public override void onDiagnosticsChanged(Controller controller, ControlledEntity entity, ControlledEntity.Diagnostics diags)
        {
            var entityId = GetEntityId(entity);
            // Only the redundancy warning flag is taken from the diagnostics, and the update is
            // raised only when it changes.
            if (IsMilanTalkerOrListener(entity) && _entitiesList.TryGetValue(entityId, out var avdeccEntity)
                && avdeccEntity.HasRedundancyWarning != diags.redundancyWarning)
            {
                avdeccEntity.HasRedundancyWarning = diags.redundancyWarning;
                EntityUpdated?.Invoke(this, new EntityUpdatedEventArgs(avdeccEntity, nameof(IAvdeccEntity.HasRedundancyWarning)));
            }
        }

        public override void onLockStateChanged(Controller controller, ControlledEntity entity, LockState lockState, UniqueIdentifier lockingEntity)
        {
            var entityId = GetEntityId(entity);
            if (IsMilanTalkerOrListener(entity) && _entitiesList.TryGetValue(entityId, out var avdeccEntity))
            {
                // NotLocked always stores 0 and ignores lockingEntity. Any other state stores the
                // locking entity's ID, and the event is raised even when that value is unchanged.
                avdeccEntity.LockingControllerEntityId = lockState == LockState.NotLocked ? 0 : lockingEntity.getValue();
                _logger.Info($"entity {Utils.EntityIdToHex(entityId)} locked state {lockState} change to {Utils.EntityIdToHex(avdeccEntity.LockingControllerEntityId)}");
                EntityUpdated?.Invoke(this, new EntityUpdatedEventArgs(avdeccEntity, nameof(IAvdeccEntity.LockingControllerEntityId)));
            }
        }

        public override void onIdentificationStarted(Controller controller, ControlledEntity entity)
        {
            OnIdentificationChanged(entity, true);
        }

        public override void onIdentificationStopped(Controller controller, ControlledEntity entity)
        {
            OnIdentificationChanged(entity, false);
        }

        /// <summary>
        /// Shared by the start and stop callbacks. It sets IsIdentifying to the given value and
        /// reports it on every call.
        /// </summary>
        private void OnIdentificationChanged(ControlledEntity entity, bool newValue)
        {
            var entityId = GetEntityId(entity);
            if (IsMilanTalkerOrListener(entity) && _entitiesList.TryGetValue(entityId, out var avdeccEntity))
            {
                avdeccEntity.IsIdentifying = newValue;
                _logger.Info($"entity {Utils.EntityIdToHex(entityId)} IsIdentifying={newValue}");
                EntityUpdated?.Invoke(this, new EntityUpdatedEventArgs(avdeccEntity, nameof(IAvdeccEntity.IsIdentifying)));
            }
        }
    }
}
