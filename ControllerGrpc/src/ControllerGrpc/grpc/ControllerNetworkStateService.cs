/*
 * Exposes the redundant controller's per-interface state as a gRPC event stream and accepts
 * requests that set interface ids. A new subscriber first receives two events for each interface
 * index, its selected id and then its online status. After that it receives live events forwarded
 * from the controller's change handlers. Both event kinds are wrapped in one ControllerEvent
 * envelope whose Type says which message is packed inside.
 */
using ControllerService;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using MilanController.GRPC;

namespace ControllerGrpc.grpc;

internal class ControllerNetworkStateService : ControllerNetworkState.ControllerNetworkStateBase, IGrpcService
{
    private readonly IRedundantControllerOnlineStateManager _controller;
    private readonly Publisher<ControllerEvent> _controllerStatePublisher;

    public ControllerNetworkStateService(IRedundantControllerOnlineStateManager controller)
    {
        _controller = controller;
        _controllerStatePublisher = new Publisher<ControllerEvent>("ControllerState");

        _controller.OnlineStatusChanged += OnOnlineStatusChanged;
        _controller.InterfaceIdChanged += OnInterfaceIdChanged;
    }

    #region Command

    public override Task<SetInterfacesResponse> SetInterfacesId(SetInterfacesRequest request,
        ServerCallContext context)
    {
        return RequestHandlerHelper.HandleRequestSafe(() =>
        {
            // A protobuf map cannot hold duplicate keys, so ToDictionary cannot fail on a
            // duplicate key here.
            _controller.SetInterfacesId(request.InterfacesId.ToDictionary(item => item.Key, item => item.Value));
            return Task.FromResult(new SetInterfacesResponse());
        });
    }

    #endregion

    #region Observable

    public override async Task ObserveState(ControllerSubscription request,
        IServerStreamWriter<ControllerEvent> responseStream, ServerCallContext context)
    {
        var observer = new ObserverContext<ControllerEvent>(responseStream, context);
        // Registration comes before the snapshot so that changes raised during the snapshot still
        // reach this subscriber. The call then waits on the returned task until the publisher ends
        // it.
        var observeTask = _controllerStatePublisher.AddObserver(observer);

        PostInitialObserveStateEvents(observer);

        await observeTask;
    }

    private void PostInitialObserveStateEvents(ObserverContext<ControllerEvent> observer)
    {
        // With InterfacesCount of 2, this posts four events in the order id 0, status 0, id 1,
        // status 1. With a count of 0, the subscriber gets only live events.
        for (uint i = 0; i < _controller.InterfacesCount; ++i)
        {
            _controllerStatePublisher.Publish(
                new PublishEvent<ControllerEvent>(observer,
                    CreateSelectedInterfacesChangedEvent(i, _controller.GetInterfaceId(i))));
            _controllerStatePublisher.Publish(
                new PublishEvent<ControllerEvent>(observer,
                    CreateOnlineStatusChangedEvent(i, _controller.IsInterfaceOnline(i))));
        }
    }

    #endregion

    #region Notify

    public void OnInterfaceIdChanged(object? sender, ControllerInterfacesIdState ev)
    {
        _controllerStatePublisher.NotifyObservers(CreateSelectedInterfacesChangedEvent(ev.Index,
            ev.InterfaceId));
    }

    public void OnOnlineStatusChanged(object? sender, ControllerOnlineStatusState ev)
    {
        _controllerStatePublisher.NotifyObservers(CreateOnlineStatusChangedEvent(ev.Index,
            ev.IsOnline));
    }

    #endregion

    /// <summary>
    /// A null id becomes an empty string because Google.Protobuf string fields reject null. A
    /// client therefore cannot tell a null id from an empty one.
    /// </summary>
    private ControllerEvent CreateSelectedInterfacesChangedEvent(uint index, string? interfaceId)
    {
        var ev = new SelectedInterfacesChangedEvent
        {
            Index = index,
            InterfaceId = interfaceId ?? ""
        };


        return new ControllerEvent
        {
            Type = ControllerEventType.SelectedInterfacesChanged,
            Event = Any.Pack(ev)
        };
    }

    private ControllerEvent CreateOnlineStatusChangedEvent(uint index, bool isOnline)
    {
        var ev = new OnlineStatusChangedEvent
        {
            Index = index,
            IsOnline = isOnline
        };

        return new ControllerEvent
        {
            Type = ControllerEventType.OnlineStatusChanged,
            Event = Any.Pack(ev)
        };
    }

    #region Stop

    public void Stop()
    {
        // The handlers are detached before the publisher stops, so no notification reaches a
        // stopped publisher.
        _controller.OnlineStatusChanged -= OnOnlineStatusChanged;
        _controller.InterfaceIdChanged -= OnInterfaceIdChanged;
        _controllerStatePublisher.Stop();
    }

    public bool HasAnyObserver() => _controllerStatePublisher.NumberOfObservers > 0;

    #endregion

    #region IGrpcService

    public ServerServiceDefinition ServerServiceDefinition => ControllerNetworkState.BindService(this);

    #endregion
}
