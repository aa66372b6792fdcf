/*
 * Serves stream names, current formats and output dynamic info over gRPC streaming calls, and
 * forwards name and presentation-time writes to the entities controller. The constructor hooks
 * five datastore change events, each feeding one publisher. An Observe call registers the caller
 * with the matching publisher, sends it a snapshot read from the datastore, and keeps the call
 * open by awaiting the task AddObserver returned. Set calls check that the stream index fits in a
 * ushort, then run the controller call inside RequestHandlerHelper.HandleRequestSafe. Stop undoes
 * the event hooks and stops the publishers, and HasAnyObserver reports whether any publisher still
 * has a subscriber.
 */
using System;
using System.Threading.Tasks;
using Grpc.Core;
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using MilanController.GRPC;

namespace ControllerGrpc.grpc
{
    internal class StreamsInfoService : StreamsInfo.StreamsInfoBase, IGrpcService
    {
        /// <summary>
        /// Supplies both the snapshots sent to new observers and the change events pushed to
        /// existing ones; the same instance is unhooked in Stop.
        /// </summary>
        private readonly IAvdeccStreamInfoDataStore _dataStore;
        /// <summary>
        /// Target of the Set calls; this class only forwards to it and reads nothing back.
        /// </summary>
        private readonly IRedundantAvdeccEntitiesController _entitiesController;

        /// <summary>
        /// There is one publisher per subscription kind, so each Observe method and each change
        /// handler touch only their own; the string passed at construction is a label for that
        /// publisher.
        /// </summary>
        private readonly Publisher<StreamNameUpdate> _inputStreamNamePublisher;
        private readonly Publisher<StreamNameUpdate> _outputStreamNamePublisher;
        private readonly Publisher<StreamFormatUpdate> _inputStreamFormatPublisher;
        private readonly Publisher<StreamFormatUpdate> _outputStreamFormatPublisher;
        private readonly Publisher<StreamOutputDynamicInfoUpdate> _outputStreamDynamicInfoPublisher;
        /// <summary>
        /// Expression-bodied, so every read calls BindService again and returns a new definition
        /// bound to this instance.
        /// </summary>
        public ServerServiceDefinition ServerServiceDefinition => StreamsInfo.BindService(this);

        /// <summary>
        /// Handlers are attached here and removed only by Stop, so an instance that is never
        /// stopped stays referenced through the datastore's events.
        /// </summary>
        public StreamsInfoService(IAvdeccStreamInfoDataStore dataStore, IRedundantAvdeccEntitiesController entitiesController)
        {
            _inputStreamNamePublisher = new Publisher<StreamNameUpdate>("StreamsInfo inputNames");
            _outputStreamNamePublisher = new Publisher<StreamNameUpdate>("StreamsInfo outputNames");
            _inputStreamFormatPublisher = new Publisher<StreamFormatUpdate>("StreamsInfo inputFormat");
            _outputStreamFormatPublisher = new Publisher<StreamFormatUpdate>("StreamsInfo outputFormat");
            _outputStreamDynamicInfoPublisher = new Publisher<StreamOutputDynamicInfoUpdate>("StreamsInfo dynamicInfo");

            _entitiesController = entitiesController;
            _dataStore = dataStore;

            _dataStore.OutputStreamNameChanged += OnOutputStreamNameChanged;
            _dataStore.InputStreamNameChanged += OnInputStreamNameChanged;
            _dataStore.InputStreamFormatChanged += OnInputStreamFormatChanged;
            _dataStore.OutputStreamFormatChanged += OnOutputStreamFormatChanged;
            _dataStore.OutputStreamDynamicInfoChanged += OnOutputStreamDynamicInfoChanged;
        }

        public override async Task ObserveOutputStreamsDynamicInfo(StreamOutputDynamicInfoSubscription request, IServerStreamWriter<StreamOutputDynamicInfoUpdate> responseStream, ServerCallContext context)
        {
            // Wraps this call's response stream and context; the same object is both registered
            // and used to target the snapshot events.
            var localCtx = new ObserverContext<StreamOutputDynamicInfoUpdate>(responseStream, context);
            // The task is not awaited yet: the observer is registered first, then the snapshot is
            // posted, and only then does the method wait, which holds the streaming call open
            // until that task ends.
            var task = _outputStreamDynamicInfoPublisher.AddObserver(localCtx);
            PostInitialOutputStreamDynamicInfoEvents(localCtx);
            await task;
        }

        /// <summary>
        /// Reads every entity's output dynamic info and publishes one update per stream through
        /// PublishEvent, which carries ctx, unlike the change handlers that call NotifyObservers
        /// with no context. The dictionary key becomes StreamIndex and only MsrpAccumulatedLatency
        /// is copied. With no entities stored, nothing is sent and the client gets only later
        /// changes.
        /// </summary>
        private void PostInitialOutputStreamDynamicInfoEvents(ObserverContext<StreamOutputDynamicInfoUpdate> ctx)
        {
            foreach (var entityId in _dataStore.GetEntityIds())
            {
                foreach (var dynamicInfo in _dataStore.GetOutputStreamDynamicInfo(entityId))
                {
                    _outputStreamDynamicInfoPublisher.Publish(new PublishEvent<StreamOutputDynamicInfoUpdate>(ctx, new StreamOutputDynamicInfoUpdate 
                    { 
                        EntityId = entityId, 
                        StreamIndex = dynamicInfo.Key, 
                        MsrpAccumulatedLatency = dynamicInfo.Value.MsrpAccumulatedLatency
                    }));
                }
            }
        }

        /// <summary>
        /// Builds the same message shape as the snapshot from the datastore event and passes it to
        /// NotifyObservers, which takes no observer context.
        /// </summary>
        private void OnOutputStreamDynamicInfoChanged(object sender, ControllerServiceModel.Datastore.StreamOutputDynamicInfoChangedEvent e)
        {
            _outputStreamDynamicInfoPublisher.NotifyObservers(new StreamOutputDynamicInfoUpdate 
            { 
                EntityId = e.EntityId, 
                StreamIndex = e.StreamIndex, 
                MsrpAccumulatedLatency = e.DynamicInfo.MsrpAccumulatedLatency 
            });
        }

        /// <summary>
        /// Validation runs before HandleRequestSafe, so an out-of-range index throws the
        /// InvalidArgument RpcException directly from this method rather than inside the wrapped
        /// call.
        /// </summary>
        public override Task<SetPresentationTimeResponse> SetStreamPresentationTime(SetPresentationTimeRequest request, ServerCallContext context)
        {
            Validators.IsUshort(request.StreamIndex, nameof(request.StreamIndex));
            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // The cast is lossless because the check above allows at most 65535; for example
                // StreamIndex 70000 is rejected, while 512 passes as (ushort)512.
                _entitiesController.SetOutputStreamPresentationTime(request.EntityId, (ushort) request.StreamIndex, request.PresentationTime);

                return Task.FromResult(new SetPresentationTimeResponse());
            });
        }

        /// <summary>
        /// Same pattern as the dynamic info subscription: register, post the current input names to
        /// this caller, then await until the observer task completes.
        /// </summary>
        public override async Task ObserveInputStreamsName(StreamInfoNameSubscription request, IServerStreamWriter<StreamNameUpdate> responseStream, ServerCallContext context)
        {
            var localCtx = new ObserverContext<StreamNameUpdate>(responseStream, context);
            var task = _inputStreamNamePublisher.AddObserver(localCtx);
            PostInitialInputStreamNameEvents(localCtx);
            await task;
        }

        /// <summary>
        /// Emits one StreamNameUpdate per input stream of every entity, with the stream index taken
        /// from the dictionary key and the name from its value.
        /// </summary>
        private void PostInitialInputStreamNameEvents(ObserverContext<StreamNameUpdate> ctx)
        {
            foreach (var id in _dataStore.GetEntityIds())
            {
                foreach (var name in _dataStore.GetInputStreamNames(id))
                {
                    _inputStreamNamePublisher.Publish(new PublishEvent<StreamNameUpdate>(ctx, new StreamNameUpdate{EntityId = id, StreamIndex = name.Key, Name = name.Value}));
                }
            }
        }

        /// <summary>
        /// Copies entity id, stream index and name from the event unchanged into the update for
        /// input-name observers.
        /// </summary>
        private void OnInputStreamNameChanged(object sender, StreamNameChangedEvent e)
        {
            _inputStreamNamePublisher.NotifyObservers(new StreamNameUpdate {EntityId = e.EntityId, StreamIndex = e.StreamIndex, Name = e.Name});
        }
        /// <summary>
        /// Mirror of ObserveInputStreamsName, backed by the output-name publisher and the
        /// datastore's output names.
        /// </summary>
        public override async Task ObserveOutputStreamsName(StreamInfoNameSubscription request, IServerStreamWriter<StreamNameUpdate> responseStream, ServerCallContext context)
        {
            var localCtx = new ObserverContext<StreamNameUpdate>(responseStream, context);
            var task = _outputStreamNamePublisher.AddObserver(localCtx);
            PostInitialOutputStreamNameEvents(localCtx);
            await task;
        }

        private void PostInitialOutputStreamNameEvents(ObserverContext<StreamNameUpdate> ctx)
        {
            foreach (var id in _dataStore.GetEntityIds())
            {
                foreach (var name in _dataStore.GetOutputStreamNames(id))
                {
                    _outputStreamNamePublisher.Publish(new PublishEvent<StreamNameUpdate>(ctx, new StreamNameUpdate{EntityId = id, StreamIndex = name.Key, Name = name.Value}));
                }
            }
        }
        private void OnOutputStreamNameChanged(object sender, StreamNameChangedEvent e)
        {
            _outputStreamNamePublisher.NotifyObservers(new StreamNameUpdate {EntityId = e.EntityId, StreamIndex = e.StreamIndex, Name = e.Name});
        }

        /// <summary>
        /// Format subscriptions follow the same register, snapshot, await order, and the Format
        /// field is filled from the datastore value as is.
        /// </summary>
        public override async Task ObserveInputStreamsFormat(StreamInfoFormatSubscription request, IServerStreamWriter<StreamFormatUpdate> responseStream, ServerCallContext context)
        {
            var localCtx = new ObserverContext<StreamFormatUpdate>(responseStream, context);
            var task = _inputStreamFormatPublisher.AddObserver(localCtx);
            PostInitialInputStreamFormatEvents(localCtx);
            await task;
        }

        private void PostInitialInputStreamFormatEvents(ObserverContext<StreamFormatUpdate> ctx)
        {
            foreach (var id in _dataStore.GetEntityIds())
            {
                foreach (var format in _dataStore.GetInputStreamFormats(id))
                {
                    _inputStreamFormatPublisher.Publish(new PublishEvent<StreamFormatUpdate>(ctx, new StreamFormatUpdate{EntityId = id, StreamIndex = format.Key, Format = format.Value}));
                }
            }
        }
        /// <summary>
        /// Maps the event's CurrentFormat into Format; the input and output handlers differ only in
        /// the publisher they feed.
        /// </summary>
        private void OnInputStreamFormatChanged(object sender, StreamCurrentFormatChangedEvent e)
        {
            _inputStreamFormatPublisher.NotifyObservers(new StreamFormatUpdate {EntityId = e.EntityId, StreamIndex = e.StreamIndex, Format = e.CurrentFormat});
        }

        public override async Task ObserveOutputStreamsFormat(StreamInfoFormatSubscription request, IServerStreamWriter<StreamFormatUpdate> responseStream, ServerCallContext context)
        {
            var localCtx = new ObserverContext<StreamFormatUpdate>(responseStream, context);
            var task = _outputStreamFormatPublisher.AddObserver(localCtx);
            PostInitialOutputStreamFormatEvents(localCtx);
            await task;
        }

        private void PostInitialOutputStreamFormatEvents(ObserverContext<StreamFormatUpdate> ctx)
        {
            foreach (var id in _dataStore.GetEntityIds())
            {
                foreach (var format in _dataStore.GetOutputStreamFormats(id))
                {
                    _outputStreamFormatPublisher.Publish(new PublishEvent<StreamFormatUpdate>(ctx, new StreamFormatUpdate{EntityId = id, StreamIndex = format.Key, Format = format.Value}));
                }
            }
        }
        private void OnOutputStreamFormatChanged(object sender, StreamCurrentFormatChangedEvent e)
        {
            _outputStreamFormatPublisher.NotifyObservers(new StreamFormatUpdate {EntityId = e.EntityId, StreamIndex = e.StreamIndex, Format = e.CurrentFormat});
        }

        public override Task<SetStreamNameResponse> SetInputStreamName(SetStreamNameRequest request, ServerCallContext context)
        {
            Validators.IsUshort(request.StreamIndex, nameof(request.StreamIndex));

            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // UpdateRedundant takes effect only when the client set it explicitly: if
                // HasUpdateRedundant is false, false is passed whatever UpdateRedundant holds.
                _entitiesController.SetInputStreamName(request.EntityId, (ushort)request.StreamIndex, request.Name, request.HasUpdateRedundant && request.UpdateRedundant);

                return Task.FromResult(new SetStreamNameResponse());
            });
        }

        public override Task<SetStreamNameResponse> SetOutputStreamName(SetStreamNameRequest request, ServerCallContext context)
        {
            Validators.IsUshort(request.StreamIndex, nameof(request.StreamIndex));

            return RequestHandlerHelper.HandleRequestSafe(() =>
            {
                // Same redundancy rule as SetInputStreamName: an unset field means false.
                _entitiesController.SetOutputStreamName(request.EntityId, (ushort)request.StreamIndex, request.Name, request.HasUpdateRedundant && request.UpdateRedundant);

                return Task.FromResult(new SetStreamNameResponse());
            });
        }

        /// <summary>
        /// Handlers are detached before the publishers are stopped, so datastore changes from here
        /// on no longer reach NotifyObservers on a publisher being shut down.
        /// </summary>
        public void Stop()
        {
            _dataStore.OutputStreamNameChanged -= OnOutputStreamNameChanged;
            _dataStore.InputStreamNameChanged -= OnInputStreamNameChanged;
            _dataStore.InputStreamFormatChanged -= OnInputStreamFormatChanged;
            _dataStore.OutputStreamFormatChanged -= OnOutputStreamFormatChanged;
            _dataStore.OutputStreamDynamicInfoChanged -= OnOutputStreamDynamicInfoChanged;
            
            _inputStreamNamePublisher.Stop();
            _outputStreamNamePublisher.Stop();
            _inputStreamFormatPublisher.Stop();
            _outputStreamFormatPublisher.Stop();
            _outputStreamDynamicInfoPublisher.Stop();
        }

        /// <summary>
        /// Sums the five observer counts; for example, one output-name subscriber and none
        /// elsewhere gives 1 &gt; 0, true, while all zero gives false.
        /// </summary>
        public bool HasAnyObserver()
        {
            return 0 +
                _outputStreamNamePublisher.NumberOfObservers +
                _inputStreamNamePublisher.NumberOfObservers +
                _inputStreamFormatPublisher.NumberOfObservers +
                _outputStreamFormatPublisher.NumberOfObservers +
                _outputStreamDynamicInfoPublisher.NumberOfObservers
                > 0;
        }
    }
}
