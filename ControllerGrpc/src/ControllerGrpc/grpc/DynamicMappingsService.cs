/*
 * Serves dynamic audio channel mappings over gRPC. Two streaming calls report input and output
 * mappings per entity, and three unary calls change mappings through the redundant AVDECC entities
 * controller. Each streaming call registers its observer and sends it the current mappings from
 * the channel-mappings data store. It then stays open while data-store change events are converted
 * and published to the observers of the matching publisher. Input and output use separate
 * publishers but share the same event conversion, and Stop detaches the handlers and stops both
 * publishers.
 */
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using Grpc.Core;
using MilanController.GRPC;
using static MilanController.GRPC.DynamicMappings;

namespace ControllerGrpc.grpc;
using ChannelMapping = MilanController.GRPC.ChannelMapping;
using ModelChannelMapping = ControllerServiceModel.Datastore.Model.ChannelMapping;
using ModelRelativeChannelMapping = ControllerServiceModel.Datastore.Model.RelativeChannelMapping;

using static IChannelMappingsDataStore;

internal class DynamicMappingsService : DynamicMappingsBase, IGrpcService 
{
    private readonly IControllerManager _controllerManager;
    private readonly Publisher<DynamicMappingsChangedEvent> _inputPublisher;
    private readonly Publisher<DynamicMappingsChangedEvent> _outputPublisher;
    
    /// <summary>
    /// Resolved through the controller manager on every access rather than held in a field.
    /// </summary>
    private IChannelMappingsDataStore ChannelMappingsDataStore => _controllerManager.ChannelMappingsDataStore; 
    
    public ServerServiceDefinition ServerServiceDefinition => BindService(this);
    
    public DynamicMappingsService(IControllerManager controllerManager)
    {
        // The publishers are created before the handlers are attached because the handlers publish
        // to them.
        _inputPublisher = new("DynamicMappings input");
        _outputPublisher = new("DynamicMappings output");
        
        _controllerManager = controllerManager;
        ChannelMappingsDataStore.OutputMappingsChanged += OnOutputMappingsChanged;
        ChannelMappingsDataStore.InputMappingsChanged += OnInputMappingsChanged;
    }

    /// <summary>
    /// Awaits the publisher's task, so the stream stays open until that task completes; the
    /// observer is registered before the snapshot so that a change made while the snapshot is sent
    /// still reaches this client.
    /// </summary>
    public override async Task ObserveDynamicInputMappings(DynamicMappingsSubscription request, IServerStreamWriter<DynamicMappingsChangedEvent> responseStream, ServerCallContext context)
    {
        var observer = new ObserverContext<DynamicMappingsChangedEvent>(responseStream, context);
        var task = _inputPublisher.AddObserver(observer);
        
        PostInitialInputMappingsEvents(observer);

        await task;
    }
    
    public override async Task ObserveDynamicOutputMappings(DynamicMappingsSubscription request, IServerStreamWriter<DynamicMappingsChangedEvent> responseStream, ServerCallContext context)
    {
        var observer = new ObserverContext<DynamicMappingsChangedEvent>(responseStream, context);
        var task = _outputPublisher.AddObserver(observer); 
        
        PostInitialOutputMappingsEvents(observer);

        await task;
    }
    
    /// <summary>
    /// Removes one mapping, given as stream index, stream channel and cluster index cast to ushort,
    /// from every entity in the request's list; the work runs inside
    /// RequestHandlerHelper.HandleRequestSafe.
    /// </summary>
    public override Task<RemoveDynamicMappingResponse> RemoveDynamicInputMapping(RemoveDynamicMappingRequest request, ServerCallContext context)
    {
        return RequestHandlerHelper.HandleRequestSafe(() =>
        {
            _controllerManager.RedundantAvdeccEntitiesController.RemoveStreamPortInputAudioMappings(
                request.EntityIdList.ToList(),
                new ModelRelativeChannelMapping((ushort)request.Mapping.StreamIndex, (ushort)request.Mapping.StreamChannel, (ushort)request.Mapping.ClusterIndex)
            );
            return Task.FromResult(new RemoveDynamicMappingResponse());
        });
    }

    /// <summary>
    /// Has the same shape as the remove call, with an entity list and a single mapping, but adds
    /// the mapping instead.
    /// </summary>
    public override Task<AddDynamicMappingResponse> AddDynamicInputMapping(AddDynamicMappingRequest request, ServerCallContext context)
    {
        return RequestHandlerHelper.HandleRequestSafe(() =>
        {
            _controllerManager.RedundantAvdeccEntitiesController.AddStreamPortInputAudioMappings(
                request.EntityIdList.ToList(),
                new ModelRelativeChannelMapping((ushort)request.Mapping.StreamIndex, (ushort)request.Mapping.StreamChannel, (ushort)request.Mapping.ClusterIndex)
            );
            return Task.FromResult(new AddDynamicMappingResponse());
        });
    }
    
    /// <summary>
    /// Output mappings are set on one entity from the whole list of requested mappings, whereas the
    /// input calls add or remove one mapping on many entities; the Select is lazy and is evaluated
    /// only when the controller enumerates it.
    /// </summary>
    public override Task<SetDynamicMappingResponse> SetDynamicOutputMapping(SetDynamicMappingRequest request, ServerCallContext context)
    {
        return RequestHandlerHelper.HandleRequestSafe(() =>
        {
            _controllerManager.RedundantAvdeccEntitiesController.SetStreamPortOutputAudioMappings(
                request.EntityId,
                request.Mappings.Select(m => new ModelRelativeChannelMapping((ushort)m.StreamIndex, (ushort)m.StreamChannel, (ushort)m.ClusterIndex))
            );
            return Task.FromResult(new SetDynamicMappingResponse());
        });
    }

    /// <summary>
    /// Sends one event per entity returned by the data store, paired with the new observer's
    /// context; an entity with an empty mapping collection still produces an event with no
    /// mappings.
    /// </summary>
    private void PostInitialInputMappingsEvents(ObserverContext<DynamicMappingsChangedEvent> ctx)
    {
        foreach (var (entityId, mappings) in ChannelMappingsDataStore.GetInputMappings())
        {
            _inputPublisher.Publish(new PublishEvent<DynamicMappingsChangedEvent>(ctx, CreateEvent(entityId, mappings)));
        }
    }
    
    private void PostInitialOutputMappingsEvents(ObserverContext<DynamicMappingsChangedEvent> ctx)
    {
        foreach (var (entityId, mappings) in ChannelMappingsDataStore.GetOutputMappings())
        {
            _outputPublisher.Publish(new PublishEvent<DynamicMappingsChangedEvent>(ctx, CreateEvent(entityId, mappings)));
        }
    }
    
    /// <summary>
    /// Each change event carries the mapping collection the data store gives for that entity,
    /// converted as a whole.
    /// </summary>
    private void OnInputMappingsChanged(object? sender, ChannelMappingsChangedEvent e)
    {
        _inputPublisher.NotifyObservers(CreateEvent(e.EntityId, e.Mappings));
    }
    
    private void OnOutputMappingsChanged(object? sender, ChannelMappingsChangedEvent e)
    {
        _outputPublisher.NotifyObservers(CreateEvent(e.EntityId, e.Mappings));
    }

    /// <summary>
    /// Builds the gRPC event for one entity; the snapshot methods and both change handlers use it.
    /// </summary>
    private DynamicMappingsChangedEvent CreateEvent(ulong entityId, IReadOnlyCollection<ModelChannelMapping> mappings)
    {
        var eventObj = new DynamicMappingsChangedEvent { EntityId = entityId };
        eventObj.Mappings.AddRange(ConvertMappings(mappings));
        return eventObj;
    }
    
    /// <summary>
    /// Copies the collection to a list and converts each entry, which must be a
    /// ModelRelativeChannelMapping at runtime or the cast throws InvalidCastException; for example,
    /// stream 0, channel 3, cluster 5 becomes ChannelMapping { StreamIndex = 0, StreamChannel = 3,
    /// ClusterIndex = 5 }.
    /// </summary>
    private List<ChannelMapping> ConvertMappings(IReadOnlyCollection<ModelChannelMapping> mappings)
    {
        return mappings.ToList().ConvertAll(m => new ChannelMapping
        {
            ClusterIndex = ((ModelRelativeChannelMapping)m).ClusterIndex, 
            StreamChannel = ((ModelRelativeChannelMapping)m).StreamChannel, 
            StreamIndex = ((ModelRelativeChannelMapping)m).StreamIndex
        });
    }

    /// <summary>
    /// True while either publisher has at least one observer.
    /// </summary>
    public bool HasAnyObserver()
    {
        return _inputPublisher.NumberOfObservers + _outputPublisher.NumberOfObservers > 0;
    }

    /// <summary>
    /// Detaches both data-store handlers before stopping the publishers, so later mapping changes
    /// are not published.
    /// </summary>
    public void Stop()
    {
        ChannelMappingsDataStore.OutputMappingsChanged -= OnOutputMappingsChanged;
        ChannelMappingsDataStore.InputMappingsChanged -= OnInputMappingsChanged;
        _inputPublisher.Stop();
        _outputPublisher.Stop();
    }
}
