/*
 * Exposes the AVDECC controller as a gRPC service. Most unary calls first check that indexes fit a
 * ushort, then run inside RequestHandlerHelper.HandleRequestSafe and forward to the redundant
 * entities controller or the controller manager, answering with an empty or small response.
 * File-based calls (dump, load, apply and virtual entities) pass content through a randomly named
 * temp file, because the controller methods they call take a path. The two server-streaming calls
 * register an observer with a Publisher, push a snapshot to that observer alone, and then hold the
 * call open by awaiting the observer task. Entity discovery, update and offline events and
 * pending-operation changes arrive through handlers subscribed in the constructor, are converted
 * to protobuf messages and broadcast; Stop removes those handlers and stops both publishers.
 */
using ControllerService.Datastore;
using ControllerService.Datastore.Model;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using ControllerServiceModel.Datastore.Model;
using ControllerServiceModel.Exceptions;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using MilanController.GRPC;
using System.Collections.Concurrent;

namespace ControllerGrpc.grpc
{
    /// <summary>
    /// Implements the generated Controller base and IGrpcService; one instance owns the event
    /// subscriptions and both publishers, so every streaming client of this instance is served from
    /// the same publishers.
    /// </summary>
    internal class ControllerService : Controller.ControllerBase, IGrpcService
    {
        /// <summary>
        /// Clock domain used by SelectClockDomainReference, whose request carries no domain index.
        /// </summary>
        private const ushort DefaultClockDomainIndex = 0;

        /// <summary>
        /// Property names whose EntityUpdated events are not forwarded; OnEntityUpdated checks
        /// membership with List.Contains, so a change to HasRedundancyWarning alone reaches no
        /// client.
        /// </summary>
        private static readonly List<string> _ignoredUpdateProperties =
                [
                    nameof(IAvdeccEntity.HasRedundancyWarning)
                ];
        
        private readonly IControllerManager _controllerManager;
        /// <summary>
        /// Fan-out for ObserveEntityDiscovery streams, fed both by the entity event handlers and by
        /// the per-observer snapshot.
        /// </summary>
        private readonly Publisher<EntityDiscoverEvent> _entityDiscoverPublisher;
        /// <summary>
        /// Fan-out for ObservePendingOperations streams, fed by OnPendingOperationStateChanged and
        /// by the per-observer snapshot.
        /// </summary>
        private readonly Publisher<PendingOperationStateEvent> _pendingOperationStatePublisher;

        /// <summary>
        /// Looked up from the manager on each access; the constructor and Stop both go through it,
        /// so subscribing and unsubscribing reach whatever object the manager returns at those
        /// moments.
        /// </summary>
        private IRedundantAvdeccEntitiesController EntitiesController => _controllerManager.RedundantAvdeccEntitiesController;

        private IPendingOperationDataStore PendingOperationDataStore => _controllerManager.PendingOperationsDataStore;

        /// <summary>
        /// Builds a fresh service definition bound to this instance each time it is read.
        /// </summary>
        public ServerServiceDefinition ServerServiceDefinition => Controller.BindService(this);

        public ControllerService(IControllerManager controllerManager)
        {
            _controllerManager          = controllerManager;

            // Each publisher is labelled with a manager member name taken by nameof.
            _entityDiscoverPublisher    = new Publisher<EntityDiscoverEvent>(nameof(IControllerManager.EntityDiscover));
            _pendingOperationStatePublisher = new Publisher<PendingOperationStateEvent>(nameof(IControllerManager.PendingOperations));

            // These subscriptions stay until Stop removes them; each handler builds a protobuf
            // event and hands it to the matching publisher.
            EntitiesController.EntityDiscovered += OnEntityDiscovered;
            EntitiesController.EntityUpdated += OnEntityUpdated;
            EntitiesController.EntityOffline += OnEntityOffline;

            PendingOperationDataStore.PendingOperationStateChanged += OnPendingOperationStateChanged;
        }

        /// <summary>
        /// The server stream stays open for the life of the observer: the call returns only when
        /// the task from AddObserver completes.
        /// </summary>
        public override async Task ObserveEntityDiscovery(ControllerSubscription request, IServerStreamWriter<EntityDiscoverEvent> responseStream, ServerCallContext context)
        {
            ObserverContext<EntityDiscoverEvent> observer = new ObserverContext<EntityDiscoverEvent>(responseStream, context);
            // The observer is registered before the snapshot is taken, so an entity discovered in
            // between is reported by the handler instead of being missed; such an entity may then
            // arrive twice.
            Task task = _entityDiscoverPublisher.AddObserver(observer);

            // Sends one online event per currently discovered entity to this observer only, so a
            // new client sees existing entities without waiting for a change.
            PostInitialObserveEntityDiscoveryEvents(observer);

            await task;
        }

        public override Task<SetEntityNameResponse> SetEntityName(SetEntityNameRequest request, ServerCallContext context)
        {
            // HandleRequestSafe receives the lambda's task; the controller call here is
            // synchronous, so the lambda returns an already completed task.
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                EntitiesController.SetName(request.EntityId, request.Name);
                return Task.FromResult(new SetEntityNameResponse());
            });
        }

        public override Task<IdentifyResponse> Identify(IdentifyRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // ToList keeps the request order and any repeated ids; DurationMS is passed
                // through unchanged.
                EntitiesController.Identify(request.EntityIdList.ToList(), request.DurationMS);
                return Task.FromResult(new IdentifyResponse());
            });
        }

        public override Task<SetConfigurationResponse> SetConfiguration(SetConfigurationRequest request, ServerCallContext context)
        {
            // Runs before and outside HandleRequestSafe; it guards the ushort cast below, which
            // would otherwise wrap silently, for example 65536 becomes 0 and 65537 becomes 1.
            Validators.IsUshort(request.ConfigurationIndex, nameof(request.ConfigurationIndex));

            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                EntitiesController.SetConfiguration(request.EntityId, (ushort)request.ConfigurationIndex);
                return Task.FromResult(new SetConfigurationResponse());
            });
        }

        public override Task<SelectClockSourceResponse> SelectClockSource(SelectClockSourceRequest request, ServerCallContext context)
        {
            // Both indexes feed ushort casts; each is checked on its own so the name of the
            // offending field is passed to the validator.
            Validators.IsUshort(request.ClockDomainIndex, nameof(request.ClockDomainIndex));
            Validators.IsUshort(request.ClockSourceIndex, nameof(request.ClockSourceIndex));

            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                EntitiesController.SetClockSource(request.EntityId, (ushort)request.ClockDomainIndex, (ushort)request.ClockSourceIndex);
                return Task.FromResult(new SelectClockSourceResponse());
            });
        }

        public override Task<SelectClockDomainReferenceResponse> SelectClockDomainReference(SelectClockDomainReferenceRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // Only the reference entity comes from the request; the domain index is always 0.
                EntitiesController.SelectClockDomainReference(request.ReferenceEntityId, DefaultClockDomainIndex);
                return Task.FromResult(new SelectClockDomainReferenceResponse());
            });
        }

        public override Task<BindStreamResponse> BindStream(BindStreamRequest request, ServerCallContext context)
        {
            // Both stream indexes are checked before the connection is built with ushort casts.
            Validators.IsUshort(request.ListenerStreamIndex, nameof(request.ListenerStreamIndex));
            Validators.IsUshort(request.TalkerStreamIndex, nameof(request.TalkerStreamIndex));

            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // Describes one talker-to-listener binding of type Controller and hands it to Bind
                // as a single object.
                IAvdeccConnection connection = new AvdeccConnection(
                    listenerEntityId: request.ListenerEntityId,
                    listenerStreamIndex: (ushort)request.ListenerStreamIndex,
                    talkerEntityId: request.TalkerEntityId,
                    talkerStreamIndex: (ushort)request.TalkerStreamIndex,
                    type: AvdeccConnectionType.Controller);
                
                EntitiesController.Bind(connection);
                return Task.FromResult(new BindStreamResponse());
            });
        }

        public override Task<BindFirstCommonStreamOfListenersResponse> BindFirstCommonStreamOfListeners(BindFirstCommonStreamOfListenersRequest request, ServerCallContext context)
        {
            Validators.IsUshort(request.TalkerStreamIndex, nameof(request.TalkerStreamIndex));

            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // Only the talker stream index comes from the request; the controller method
                // receives the listener ids in request order but no listener stream index.
                EntitiesController.BindFirstCommonStreamOfListeners(request.ListenersEntityId.ToList(), request.TalkerEntityId, (ushort)request.TalkerStreamIndex);
                return Task.FromResult(new BindFirstCommonStreamOfListenersResponse());
            });
        }

        public override Task<UnbindStreamResponse> UnbindStream(UnbindStreamRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // The binding is identified by its listener side only; the request names no
                // talker.
                EntitiesController.UnbindListener(request.ListenerEntityId, (ushort)request.ListenerStreamIndex);
                return Task.FromResult(new UnbindStreamResponse());
            });
        }

        public override Task<RequestExclusiveAccessResponse> RequestExclusiveAccess(RequestExclusiveAccessRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                EntitiesController.RequestExclusiveAccess(request.EntityId);
                return Task.FromResult(new RequestExclusiveAccessResponse());
            });
        }

        public override Task<ReleaseExclusiveAccessResponse> ReleaseExclusiveAccess(ReleaseExclusiveAccessRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                EntitiesController.ReleaseExclusiveAccess(request.EntityId);
                return Task.FromResult(new ReleaseExclusiveAccessResponse());
            });
        }

        public override Task<SetSamplingRateResponse> SetSamplingRate(SetSamplingRateRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // ToHashSet collapses repeated ids, so a list of 5, 5, 7 reaches the controller as
                // the set {5, 7}; the rate value is passed as received.
                EntitiesController.SetSamplingRate(request.SamplingRate, request.EntityIdList.ToHashSet());
                return Task.FromResult(new SetSamplingRateResponse());
            });
        }

        public override Task<SetProgIdResponse> SetControllerProgId(SetProgIdRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // Goes to the controller manager rather than the entities controller; Index
                // selects which prog id is written, and GetControllerProgId reads the same index
                // back.
                _controllerManager.SetProgId(request.Index, request.ProgId);
                return Task.FromResult(new SetProgIdResponse());
            });
        }

        public override Task<DumpNetworkEntitiesResponse> DumpNetworkEntities(DumpNetworkEntitiesRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // Create a temporary file path
                string tempPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

                // Exports the primary controller's state to the temp path with request.Binary
                // passed as the format flag; a false result becomes an AvdeccControllerException
                // thrown inside HandleRequestSafe.
                if (!_controllerManager.RedundantAvdeccEntitiesController.ExportFullNetworkState((ushort)ControllerIndex.Primary, tempPath, request.Binary))
                {
                    throw new AvdeccControllerException("Export failed");
                }

                DumpNetworkEntitiesResponse response = new DumpNetworkEntitiesResponse();

                // Convert file content into ByteString and attach to the gRPC response message
                response.Content = ByteString.CopyFrom(File.ReadAllBytes(tempPath));

                // Deleted only after the bytes are copied; ByteString.CopyFrom keeps its own copy,
                // so removing the file does not affect the reply.
                File.Delete(tempPath);

                return Task.FromResult(response);
            });
        }
    
        public override Task<LoadNetworkEntitiesResponse> LoadNetworkEntities(LoadNetworkEntitiesRequest request, ServerCallContext context)
        {
            // The explicit type argument fixes the result type of the async lambda; ToByteArray
            // copies the whole upload into memory before it is written out.
            return RequestHandlerHelper.HandleRequestSafe<LoadNetworkEntitiesResponse>(async () =>
            {
                string tempPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

                try
                {
                    // Write uploaded content to temp file
                    await File.WriteAllBytesAsync(tempPath, request.Content.ToByteArray());

                    // Reads the state file for the primary controller; the entities it returns are
                    // only converted for the reply here.
                    var preloadedEntities = _controllerManager.RedundantAvdeccEntitiesController.PreloadNetworkState((ushort)ControllerIndex.Primary, tempPath);

                    // Map the preloaded entities into gRPC response objects
                    var response = new LoadNetworkEntitiesResponse();

                    // One DumpNetworkEntity per preloaded entity, in the order returned; an empty
                    // result gives a response with no entries.
                    foreach (var entity in preloadedEntities)
                    {
                        var mappedEntity = new DumpNetworkEntity
                        {
                            EntityId = entity.EntityId,
                            EntityModelId = entity.EntityModelId,
                            ModelType = entity.ModelType,
                            Name = entity.Name,
                            Vendor = entity.VendorName,
                            MacAddress = entity.MacAddress,
                            IsMilanCompilant = entity.IsMilanCompilant,
                            IsRedundant = entity.IsRedundant
                        };

                        // BoundTalkers is a repeated field with no setter, so it is filled by
                        // AddRange after construction.
                        mappedEntity.BoundTalkers.AddRange(entity.BoundTalkers);

                        response.Entites.Add(mappedEntity);
                    }

                    return response;
                }
                finally
                {
                    // The finally removes the temp file whether the preload succeeds or throws.
                    File.Delete(tempPath);
                }
            });
        }

        public override Task<ApplyNetworkConfigurationsResponse> ApplyNetworkConfigurations(ApplyNetworkConfigurationsRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(async () =>
            {
                string tempPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

                try
                {
                    // Write uploaded content to temp file
                    await File.WriteAllBytesAsync(tempPath, request.Content.ToByteArray());

                    // The protobuf map is copied into a new Dictionary with the same keys and
                    // values; no result is read from the submit call, so the response only means
                    // it returned without throwing.
                    _controllerManager.RedundantAvdeccEntitiesController.SubmitLoadNetworkState((int)ControllerIndex.Primary, tempPath,
                        request.EntityIdToConfigurationEntityId.ToDictionary(kvp => kvp.Key, kvp => kvp.Value));
                    return new ApplyNetworkConfigurationsResponse();
                }
                finally
                {
                    File.Delete(tempPath);
                }
            });
        }

        public override Task<LoadVirtualEntitiesResponse> LoadVirtualEntities(LoadVirtualEntitiesRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(async () =>
            {
                string tempPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

                await File.WriteAllBytesAsync(tempPath, request.Content.ToByteArray());

                // The first attempt passes true as the last argument; if it reports failure the
                // same file is tried again with false, and the call throws only when both attempts
                // fail.
                bool ok = _controllerManager.RedundantAvdeccEntitiesController.LoadVirtualEntities((ushort)ControllerIndex.Primary, tempPath, true);
                if (ok == false)
                {
                    //probably an older file format
                    ok = _controllerManager.RedundantAvdeccEntitiesController.LoadVirtualEntities((ushort)ControllerIndex.Primary, tempPath, false);
                }

                // Removed before the check below, so a load that reports failure still deletes its
                // temp file before the exception.
                File.Delete(tempPath);

                if (ok == false)
                {
                    throw new AvdeccControllerException("Could not load entities. Incorrect file format? Controller is not online?");
                }

                return new LoadVirtualEntitiesResponse();
            });
        }

        public override Task<UnloadVirtualEntitiesResponse> UnloadVirtualEntities(UnloadVirtualEntitiesRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // The spread copies the repeated id field into the collection type the method
                // expects.
                _controllerManager.RedundantAvdeccEntitiesController.UnloadVirtualEntities((ushort)ControllerIndex.Primary, [.. request.EntityIdList]);

                return Task.FromResult(new UnloadVirtualEntitiesResponse());
            });
        }

        public override Task UploadFirmwareUpgrade(FirmwareUpgradeRequest request, IServerStreamWriter<FirmwareUpgradeResponse> responseStream, ServerCallContext context)
        {
            // The lambda builds the progress writer and starts the upgrade; the task it returns
            // completes only after both the upgrade and the queued progress writes.
            return RequestHandlerHelper.HandleRequestSafe<Task>(() =>
            {
                // Each progress report is written to the response stream, in order, unless the call
                // has been cancelled.
                var progress = new ResponseStreamProgress<FirmwareUpgradeProgressData, FirmwareUpgradeResponse>(responseStream,
                    progressData => new FirmwareUpgradeResponse
                    {
                        EntityId = request.EntityId,
                        Progress = progressData.Progress,
                        State = MapProgressState(progressData.State)
                    }, context.CancellationToken);

                // The server stream stays open until the upgrade finishes or the token cancels it,
                // and its last report is written.
                async Task UpgradeAndReport(Task upgrade)
                {
                    try
                    {
                        // Any exception or cancellation from the upgrade propagates only after the
                        // finally below has run.
                        await upgrade;
                    }
                    finally
                    {
                        // Waits for queued reports to reach responseStream, so the handler does
                        // not complete while a write is still pending; this runs even when the
                        // upgrade faults.
                        await progress.Written;
                    }
                }

                // The firmware image is copied out of the request as one byte array, and the same
                // cancellation token drives both the upgrade and the progress writer; each
                // report's state is converted by MapProgressState.
                return UpgradeAndReport(_controllerManager.RedundantAvdeccEntitiesController.PerformFirmwareUpgrade
                    (request.EntityId, request.Content.ToByteArray(), progress, context.CancellationToken));
            });
        }

        /// <summary>
        /// Same order as ObserveEntityDiscovery: add the observer, send it the current state, then
        /// hold the call until the observer task ends.
        /// </summary>
        public override async Task ObservePendingOperations(PendingOperationsSubscription request, IServerStreamWriter<PendingOperationStateEvent> responseStream, ServerCallContext context)
        {
            ObserverContext<PendingOperationStateEvent> observer = new ObserverContext<PendingOperationStateEvent>(responseStream, context);
            Task task = _pendingOperationStatePublisher.AddObserver(observer);

            // Sends one event built from the keys of the store's current states, even when there
            // are none, so the client starts from a full picture.
            PostInitialPendingOperationsEvents(observer);

            await task;
        }

        public override Task<SimulatePendingOperationsResponse> SimulatePendingOperations(SimulatePendingOperationsRequest request, ServerCallContext context)
        {
            // Only a store that implements IManualPendigOperationDataStore can be driven from
            // here; with any other store the call changes nothing and still answers with an empty
            // response. It runs outside HandleRequestSafe.
            if (_controllerManager.PendingOperationsDataStore is IManualPendigOperationDataStore manualPendigOperationStore)
            {
                manualPendigOperationStore.IsPending = request.IsPending;
            }

            return Task.FromResult(new SimulatePendingOperationsResponse());
        }

        #region Publish methods
        private void PostInitialPendingOperationsEvents(ObserverContext<PendingOperationStateEvent> ctx)
        {
            // Publish with a PublishEvent addresses only ctx, unlike NotifyObservers, which takes
            // no observer.
            _pendingOperationStatePublisher.Publish(
                new PublishEvent<PendingOperationStateEvent>(
                    ctx,
                    GetPendingOperationStateEvent(PendingOperationDataStore.GetPendingOperationStates().Keys)));
        }

        private void OnPendingOperationStateChanged(object? sender, PendingOperationStateChangeEvent e)
        {
            // Each change sends the full key set of the current state, not a difference, so a
            // client can replace its view with every message.
            _pendingOperationStatePublisher.NotifyObservers(GetPendingOperationStateEvent(
                e.CurrentState.Keys));
        }

        private PendingOperationStateEvent GetPendingOperationStateEvent(IEnumerable<ulong> entityList)
        {
            PendingOperationStateEvent grpcEvent = new PendingOperationStateEvent();

            // Ids become map keys with empty state values, so only the presence of a key carries
            // information; the ids come from dictionary Keys, which keeps MapField.Add, which
            // throws on a repeated key, from failing.
            foreach (ulong entityId in entityList)
            {
                grpcEvent.PendingOperationsMap.Add(entityId, new PendingOperationEntityState());
            }

            return grpcEvent;
        }

        private FirmwareUpgradeState MapProgressState(FirmwareUpgradeProgressState state)
        {
            // Each progress state maps one to one by name; a value without a case throws
            // NotImplementedException from the conversion lambda given to the progress writer.
            return state switch
            {
                FirmwareUpgradeProgressState.Starting => FirmwareUpgradeState.Starting,
                FirmwareUpgradeProgressState.StartError => FirmwareUpgradeState.StartError,
                FirmwareUpgradeProgressState.Uploading => FirmwareUpgradeState.Uploading,
                FirmwareUpgradeProgressState.UploadError => FirmwareUpgradeState.UploadError,
                FirmwareUpgradeProgressState.Storing => FirmwareUpgradeState.Storing,
                FirmwareUpgradeProgressState.StoreError => FirmwareUpgradeState.StoreError,
                FirmwareUpgradeProgressState.Complete => FirmwareUpgradeState.Complete,
                _ => throw new NotImplementedException(),
            };
        }

        public override Task<GetProgIdResponse> GetControllerProgId(GetProgIdRequest request, ServerCallContext context)
        {
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // Reads the value written by SetControllerProgId and echoes the requested index in
                // the reply.
                uint progId = _controllerManager.GetProgId(request.Index);
                return Task.FromResult(new GetProgIdResponse { Index = request.Index, ProgId = progId });
            });
        }

        private void PostInitialObserveEntityDiscoveryEvents(ObserverContext<EntityDiscoverEvent> observer)
        {
            // Walks the controller's current entities once; each becomes an online event addressed
            // to the new observer only, not a broadcast.
            foreach (IAvdeccEntity entity in EntitiesController.GetDiscoveredAvdeccEntities())
            {
                _entityDiscoverPublisher.Publish(
                    new PublishEvent<EntityDiscoverEvent>(observer, CreateEntityOnlineEvent(entity)));
            }
        }

        public void OnEntityDiscovered(object? sender, IAvdeccEntity entity)
        {
            // Broadcast through the discovery publisher as an online event carrying the full
            // entity details.
            _entityDiscoverPublisher.NotifyObservers(CreateEntityOnlineEvent(entity));
        }

        public void OnEntityUpdated(object? sender, EntityUpdatedEventArgs eventArgs)
        {
            // Filters by the changed property's name; any other change resends the entity's
            // complete details, not just the changed property.
            if (!_ignoredUpdateProperties.Contains(eventArgs.PropertyName))
            {
                _entityDiscoverPublisher.NotifyObservers(CreateEntityUpdatedEvent(eventArgs.Entity));
            }
        }

        public void OnEntityOffline(object? sender, ulong entityId)
        {
            // Offline events carry only the id, because this handler receives no entity.
            _entityDiscoverPublisher.NotifyObservers(CreateEntityOfflineEvent(entityId));
        }

        private EntityDiscoverEvent CreateEntityOnlineEvent(IAvdeccEntity entity)
        {
            EntityOnlineEvent grpcEvent = new EntityOnlineEvent
            {
                EntityId = entity.EntityId,
                Details = BuildEntityDetails(entity),
            };
            // The typed event is packed into Any and Type tells clients which message to unpack;
            // the two must match, so a new event kind needs both an enum value and its own packed
            // message.
            EntityDiscoverEvent returnEvent = new EntityDiscoverEvent
            {
                Type = EntityDiscoverEventType.EntityOnline,
                Event = Any.Pack(grpcEvent)
            };

            return returnEvent;
        }

        private EntityDiscoverEvent CreateEntityUpdatedEvent(IAvdeccEntity entity)
        {
            EntityUpdatedEvent grpcEvent = new EntityUpdatedEvent 
            {
                EntityId = entity.EntityId,
                Details = BuildEntityDetails(entity),
            };
            EntityDiscoverEvent returnEvent = new EntityDiscoverEvent
            {
                Type = EntityDiscoverEventType.EntityUpdated,
                Event = Any.Pack(grpcEvent)
            };

            return returnEvent;
        }

        private EntityDiscoverEvent CreateEntityOfflineEvent(ulong entityId)
        {
            EntityOfflineEvent grpcEvent = new EntityOfflineEvent
            {
                EntityId = entityId
            };
            EntityDiscoverEvent returnEvent = new EntityDiscoverEvent
            {
                Type = EntityDiscoverEventType.EntityOffline,
                Event = Any.Pack(grpcEvent)
            };

            return returnEvent;
        }

        private EntityDetails BuildEntityDetails(IAvdeccEntity entity)
        {
            // A null Name becomes an empty string because protobuf string fields reject null, and
            // a missing FirmwareUpgrade gives a maximum length of 0; clusters are sent only as
            // counts, so three input cluster indexes give InputClusterCount 3.
            EntityDetails details = new EntityDetails
            {
                Name = entity.Name ?? "",
                ModelType = entity.ModelType,
                Vendor = entity.Vendor,
                Firmware = entity.Firmware,
                InputClusterCount = (uint)entity.InputClusterIndexes.Count,
                OutputClusterCount = (uint)entity.OutputClusterIndexes.Count,
                DynamicInputMappingSupported = entity.DynamicInputMappingSupported,
                DynamicOutputMappingSupported = entity.DynamicOutputMappingSupported,
                MilanCompliance = MapMilanCompliance(entity.Milan),
                LockingControllerEntityId = entity.LockingControllerEntityId,
                IsIdentifying = entity.IsIdentifying,
                IsVirtual = entity.IsVirtual,
                FirmwareUpgradeMaxLength = entity.FirmwareUpgrade?.MaxLength ?? 0,
                EntityModelId = entity.EntityModelId
            };
            // Streams are split by kind and direction: audio streams go to the audio lists and CRF
            // streams to the clock lists; a stream that matches neither test appears in no list.
            details.AudioInputStreams.AddRange(entity.InputStreams.Where(stream => stream.IsAudioStream()).Select(stream => BuildGrpcStream(stream)));
            details.AudioOutputStreams.AddRange(entity.OutputStreams.Where(stream => stream.IsAudioStream()).Select(stream => BuildGrpcStream(stream)));
            details.ClockInputStreams.AddRange(entity.InputStreams.Where(stream => stream.IsCRFStream()).Select(stream => BuildGrpcStream(stream)));
            details.ClockOutputStreams.AddRange(entity.OutputStreams.Where(stream => stream.IsCRFStream()).Select(stream => BuildGrpcStream(stream)));
            details.ClockDomains.AddRange(entity.ClockDomains.Select(cd => BuildGrpcClockDomain(cd)));
            // Interfaces, configurations and audio units keep their indexes as map keys;
            // MapField.Add throws if the same index is added twice.
            foreach ((ushort ifaceIndex, IAvbInterface avbInterface) in entity.AvbInterfaces)
            {
                details.AvbInterfaces.Add(ifaceIndex, BuildGrpcAvbInterface(avbInterface));
            }
            foreach ((ushort configIdx, IConfiguration configuration) in entity.Configurations)
            {
                details.Configurations.Add(configIdx, BuildGrpcConfiguration(configuration));
            }
            foreach ((ushort auIdx, IAudioUnit audioUnit) in entity.AudioUnits)
            {
                details.AudioUnits.Add(auIdx, BuildGrpcAudioUnit(audioUnit));
            }

            return details;
        }

        private MilanCompliance MapMilanCompliance(MilanConformance milan)
        {
            // An unknown conformance value throws ArgumentOutOfRangeException, which aborts the
            // whole details build and with it the event that needed it.
            return milan switch
            {
                MilanConformance.NotMilan => MilanCompliance.NotMilan,
                MilanConformance.NotCertified => MilanCompliance.NotCertified,
                MilanConformance.Certified => MilanCompliance.Certified,
                _ => throw new ArgumentOutOfRangeException(nameof(milan), $"Unknown type {milan} to map"),
            };
        }

        private MilanController.GRPC.AudioUnit BuildGrpcAudioUnit(IAudioUnit audioUnit)
        {
            // CurrentFrequency is sent as the current sampling rate; supported rates are then
            // copied one by one in source order.
            MilanController.GRPC.AudioUnit grpcAudioUnit = new MilanController.GRPC.AudioUnit()
            {
                CurrentSamplingRate = audioUnit.CurrentFrequency,
                SupportsSamplingRateConverter = audioUnit.SupportsSamplingRateConverter
            };

            foreach (uint sampleRate in audioUnit.SampleRates)
            {
                grpcAudioUnit.SupportedSamplingRates.Add(sampleRate);
            }

            return grpcAudioUnit;
        }

        private MilanController.GRPC.Configuration BuildGrpcConfiguration(IConfiguration configuration)
        {
            return new MilanController.GRPC.Configuration()
            {
                Name = configuration.Name,
                IsSelected = configuration.IsSelected
            };
        }

        private static MilanController.GRPC.AvbInterface BuildGrpcAvbInterface(IAvbInterface avbInterface)
        {
            // PropagationDeley is read as named and sent as PropagationDelay; AsPath, a repeated
            // field, is filled after construction.
            MilanController.GRPC.AvbInterface grpcAvbInterface = new MilanController.GRPC.AvbInterface()
            {
                MacAddress = avbInterface.MacAddress,
                PropagationDelay = avbInterface.PropagationDeley,
                ClockIdentity = avbInterface.ClockIdentity
            };
            grpcAvbInterface.AsPath.AddRange(avbInterface.AsPath);

            return grpcAvbInterface;
        }

        private MilanController.GRPC.Stream BuildGrpcStream(IAvdeccStream stream)
        {
            MilanController.GRPC.Stream returnStream = new MilanController.GRPC.Stream
            {
                Index = stream.Index,
                AvbInterface = stream.AvbInterfaceIndex,
            };
            // Redundant stream indexes are widened to uint for the repeated field; formats are
            // copied unchanged.
            returnStream.RedundantStreams.AddRange(stream.RedundantStreamIndexes.Select(i => (uint)i));
            returnStream.StreamFormats.AddRange(stream.Formats);

            return returnStream;
        }

        private MilanController.GRPC.ClockDomain BuildGrpcClockDomain(ControllerServiceModel.Datastore.Model.ClockDomain cd)
        {
            // The selected clock source is sent only as its index; the full list of sources
            // follows.
            MilanController.GRPC.ClockDomain grpcCd = new MilanController.GRPC.ClockDomain
            {
                Index = cd.Index,
                MediaClockReference = cd.MediaClockReference,
                SelectedClockSourceIndex = cd.SelectedClockSource.Index
            };
            foreach (var cs in cd.ClockSources)
            {
                grpcCd.ClockSources.Add(BuildGrpcClockSource(cs));
            }

            return grpcCd;
        }

        private MilanController.GRPC.ClockSource BuildGrpcClockSource(IClockSource cs)
        {
            MilanController.GRPC.ClockSource grpcCs = new MilanController.GRPC.ClockSource
            {
                Index = cs.Index,
                Name = cs.Name,
            };

            // The runtime type of the source picks the protobuf type; only the two stream-based
            // kinds also set StreamIndex, and any other IClockSource implementation throws
            // NotImplementedException.
            if (cs is InternalClockSource internalClockSource)
            {
                grpcCs.Type = MilanController.GRPC.ClockSourceType.Internal;
            }
            else if (cs is ExternalClockSource externalClockSource)
            {
                grpcCs.Type = MilanController.GRPC.ClockSourceType.External;
            }
            else if (cs is StreamClockSource streamClockSource)
            {
                grpcCs.Type = MilanController.GRPC.ClockSourceType.ClockInputStream;
                grpcCs.StreamIndex = streamClockSource.StreamIndex;
            }
            else if (cs is StreamAudioSource streamAudioSource)
            {
                grpcCs.Type = MilanController.GRPC.ClockSourceType.AudioInputStream;
                grpcCs.StreamIndex = streamAudioSource.StreamIndex;
            }
            else
            {
                throw new NotImplementedException();
            }

            return grpcCs;
        }
        #endregion

        public void Stop()
        {
            // Handlers are removed before each publisher is stopped, so later events from these
            // sources no longer reach a stopped publisher.
            EntitiesController.EntityDiscovered -= OnEntityDiscovered;
            EntitiesController.EntityUpdated -= OnEntityUpdated;
            EntitiesController.EntityOffline -= OnEntityOffline;
            _entityDiscoverPublisher.Stop();

            PendingOperationDataStore.PendingOperationStateChanged -= OnPendingOperationStateChanged;
            _pendingOperationStatePublisher.Stop();
        }

        public bool HasAnyObserver()
        {
            // True while either publisher has at least one observer; false only when both counts
            // are zero.
            return _entityDiscoverPublisher.NumberOfObservers > 0
                || _pendingOperationStatePublisher.NumberOfObservers > 0;
        }
    }
}
