/*
 * Streams input and output audio cluster names to gRPC subscribers and forwards rename requests to
 * the redundant entities controller. Each subscription first gets a snapshot of every cluster name
 * the data store holds, then live updates pushed when the store raises its name-changed events.
 * Input and output each have their own publisher, so a subscriber to one direction never sees the
 * other's updates. The constructor subscribes to the store's events and Stop removes those
 * handlers before stopping both publishers.
 */
using ControllerServiceModel;
using ControllerServiceModel.Datastore;
using Google.Protobuf;
using Grpc.Core;
using MilanController.GRPC;

namespace ControllerGrpc.grpc;

internal class AudioClustersService : AudioClusters.AudioClustersBase, IGrpcService
{
    private readonly IControllerManager _controllerManager;
    /// <summary>
    /// Input and output names go through separate publishers, and Stop and HasAnyObserver must
    /// handle both of them.
    /// </summary>
    private readonly Publisher<AudioClusterNameUpdated> _inputNamePublisher = new("AudioCluster inputNames");
    private readonly Publisher<AudioClusterNameUpdated> _outputNamePublisher = new("AudioCluster outputNames");

    /// <summary>
    /// Read through the manager on every access instead of being cached in the constructor.
    /// </summary>
    private IRedundantAvdeccEntitiesController EntitiesController => _controllerManager.RedundantAvdeccEntitiesController;
    private IAudioClusterDataStore AudioClusterDataStore => _controllerManager.AudioClusterDataStore;

    public AudioClustersService(IControllerManager controllerManager)
    {
        _controllerManager = controllerManager;

        // The handlers are attached here and detached in Stop, and nothing else removes them.
        AudioClusterDataStore.OutputAudioChannelNameChanged += OnOutputAudioChannelNameChanged;
        AudioClusterDataStore.InputAudioChannelNameChanged += OnInputAudioChannelNameChanged;
    }


    #region Input

    public override async Task ObserveAudioInputClusterNames(AudioClusterNameSubscription request,
        IServerStreamWriter<AudioClusterNameUpdated> responseStream,
        ServerCallContext context)
    {
        var ctx = new ObserverContext<AudioClusterNameUpdated>(responseStream, context);
        // The observer is registered before the snapshot is posted. A name change raised while the
        // snapshot is read is then delivered through NotifyObservers instead of falling between
        // the two. The returned task is awaited last, so the call stays open until the publisher
        // ends it.
        var observeTask = _inputNamePublisher.AddObserver(ctx);

        PostInitialInputNameEvents(ctx);
        await observeTask;
    }

    public override Task<SetAudioClusterNameResponse> SetAudioInputClusterName(SetAudioClusterNameRequest request,
        ServerCallContext context)
    {
        return RequestHandlerHelper.HandleRequestSafe(() =>
        {
            // The cast to ushort keeps only the low 16 bits of the index, so 70000 becomes 4464.
            // The same name and index are applied to every entity id in the list.
            EntitiesController.SetInputAudioClusterName(request.EntityIdList.ToList(),
                (ushort)request.AudioClusterIndex,
                request.Name);

            return Task.FromResult(new SetAudioClusterNameResponse());
        });
    }

    /// <summary>
    /// Posts one event for every input cluster of every entity the store knows, each addressed to
    /// this subscriber's context. If the store has no entities, nothing is posted.
    /// </summary>
    private void PostInitialInputNameEvents(ObserverContext<AudioClusterNameUpdated> ctx)
    {
        foreach (var entityId in AudioClusterDataStore.GetEntityIds())
        foreach (var audioCluster in AudioClusterDataStore.GetInputAudioClusterNames(entityId))
            _inputNamePublisher.Publish(new PublishEvent<AudioClusterNameUpdated>(ctx,
                new AudioClusterNameUpdated
                {
                    EntityId = entityId, AudioClusterIndex = audioCluster.GlobalIndex, Name = audioCluster.Name
                })
            );
    }

    #endregion


    #region Output

    public override async Task ObserveAudioOutputClusterNames(AudioClusterNameSubscription request,
        IServerStreamWriter<AudioClusterNameUpdated> responseStream, ServerCallContext context)
    {
        var ctx = new ObserverContext<AudioClusterNameUpdated>(responseStream, context);
        // Same order as the input side: register first, then post the snapshot, then await the
        // stream.
        var observeTask = _outputNamePublisher.AddObserver(ctx);

        PostInitialOutputNameEvents(ctx);
        await observeTask;
    }

    public override Task<SetAudioClusterNameResponse> SetAudioOutputClusterName(SetAudioClusterNameRequest request,
        ServerCallContext context)
    {
        return RequestHandlerHelper.HandleRequestSafe(() =>
        {
            EntitiesController.SetOutputAudioClusterName(request.EntityIdList.ToList(),
                (ushort)request.AudioClusterIndex,
                request.Name);

            return Task.FromResult(new SetAudioClusterNameResponse());
        });
    }

    /// <summary>
    /// Mirrors PostInitialInputNameEvents but reads the output names and publishes on the output
    /// publisher.
    /// </summary>
    private void PostInitialOutputNameEvents(ObserverContext<AudioClusterNameUpdated> ctx)
    {
        foreach (var entityId in AudioClusterDataStore.GetEntityIds())
        foreach (var audioCluster in AudioClusterDataStore.GetOutputAudioClusterNames(entityId))
            _outputNamePublisher.Publish(new PublishEvent<AudioClusterNameUpdated>(ctx,
                new AudioClusterNameUpdated
                {
                    EntityId = entityId, AudioClusterIndex = audioCluster.GlobalIndex, Name = audioCluster.Name
                })
            );
    }

    #endregion


    #region Notify/Event

    /// <summary>
    /// Raised by the data store, and sent to every current output subscriber rather than to a
    /// single context.
    /// </summary>
    private void OnOutputAudioChannelNameChanged(object? sender, AudioChannelNameChangedEvent e)
    {
        _outputNamePublisher.NotifyObservers(new AudioClusterNameUpdated
            { EntityId = e.EntityId, AudioClusterIndex = e.Index, Name = e.Name });
    }

    private void OnInputAudioChannelNameChanged(object? sender, AudioChannelNameChangedEvent e)
    {
        _inputNamePublisher.NotifyObservers(new AudioClusterNameUpdated
            { EntityId = e.EntityId, AudioClusterIndex = e.Index, Name = e.Name });
    }

    #endregion

    #region Stop

    public void Stop()
    {
        // The handlers are removed before the publishers stop, so the store can no longer notify a
        // publisher that has already been stopped.
        AudioClusterDataStore.OutputAudioChannelNameChanged -= OnOutputAudioChannelNameChanged;
        AudioClusterDataStore.InputAudioChannelNameChanged -= OnInputAudioChannelNameChanged;
        _inputNamePublisher.Stop();
        _outputNamePublisher.Stop();
    }

    public bool HasAnyObserver()
    {
        // True if either direction has at least one subscriber.
        return (_inputNamePublisher.NumberOfObservers + _outputNamePublisher.NumberOfObservers) > 0;
    }

    #endregion

    #region IGrpcService

    /// <summary>
    /// A new definition is bound on every read of this property.
    /// </summary>
    public ServerServiceDefinition ServerServiceDefinition => AudioClusters.BindService(this);

    #endregion
}
