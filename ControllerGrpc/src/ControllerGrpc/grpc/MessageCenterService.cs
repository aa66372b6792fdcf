using ControllerServiceModel;
using ControllerServiceModel.MessageCenter;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using MilanController.GRPC;

namespace ControllerGrpc.grpc;

/// <summary>
/// Streams the message center notifications to subscribed clients, first the kept history and then
/// each new one, and switches the debug logs on or off.
/// </summary>
internal class MessageCenterService : MessageCenter.MessageCenterBase, IGrpcService
{
    private readonly IMessageCenter _messageCenter;
    private readonly Publisher<MessageCenterNotification> _publisher = new("MessageCenter");

    /// <summary>
    /// Subscribes to the message center; Stop detaches it.
    /// </summary>
    public MessageCenterService(IMessageCenter messageCenter)
    {
        _messageCenter = messageCenter;
        _messageCenter.MessageLogged += OnMessageLogged;
    }

    /// <summary>
    /// The call stays open until the client cancels it or the service stops.
    /// </summary>
    public override async Task ObserveMessages(MessageCenterSubscription request,
        IServerStreamWriter<MessageCenterNotification> responseStream, ServerCallContext context)
    {
        var observer = new ObserverContext<MessageCenterNotification>(responseStream, context);
        // Registered before the history is posted so a message logged meanwhile is not lost,
        // though it may then arrive twice.
        var observeTask = _publisher.AddObserver(observer);

        foreach (var log in _messageCenter.GetMessages())
        {
            _publisher.Publish(new PublishEvent<MessageCenterNotification>(observer, CreateNotification(log)));
        }

        await observeTask;
    }

    public override Task<SetupDebugLogsResponse> SetupDebugLogs(SetupDebugLogsRequest request, ServerCallContext context)
    {
        return RequestHandlerHelper.HandleRequestSafe(() =>
        {
            _messageCenter.DebugLogsEnabled = request.Enable;
            return Task.FromResult(new SetupDebugLogsResponse());
        });
    }

    private void OnMessageLogged(object? sender, MessageCenterLog log)
    {
        _publisher.NotifyObservers(CreateNotification(log));
    }

    /// <summary>
    /// The log type and level share their numbers with the gRPC enums; the log's class decides
    /// which parameters message it carries.
    /// </summary>
    private static MessageCenterNotification CreateNotification(MessageCenterLog log)
    {
        IMessage parameters = log switch
        {
            MessageCenterLogWithEntity l => new MessageCenterParametersEntity { EntityId = l.EntityId },
            MessageCenterLogWithStreamIndex l => new MessageCenterParametersStream
            {
                EntityId = l.EntityId,
                StreamIndex = l.StreamIndex
            },
            MessageCenterLogWithConnection l => new MessageCenterParametersConnection
            {
                ListenerEntityId = l.ListenerEntityId,
                ListenerStreamIndex = l.ListenerStreamIndex,
                TalkerEntityId = l.TalkerEntityId,
                TalkerStreamIndex = l.TalkerStreamIndex,
                ListenerAvbIndex = l.ListenerAvbIndex
            },
            MessageCenterLogWithText l => new MessageCenterParametersText { Text = l.Text },
            MessageCenterLogWithEntityAndText l => new MessageCenterParametersEntityWithText
            {
                EntityId = l.EntityId,
                Text = l.Text
            },
            _ => throw new ArgumentException($"Unknown message center log {log.GetType().Name}")
        };

        return new MessageCenterNotification
        {
            Type = (MessageCenterNotificationType)log.Type,
            Timestamp = Timestamp.FromDateTimeOffset(log.Timestamp),
            LogLevel = (MessageCenterNotificationLogLevel)log.LogLevel,
            Parameters = Any.Pack(parameters)
        };
    }

    #region Stop

    public void Stop()
    {
        _messageCenter.MessageLogged -= OnMessageLogged;
        _publisher.Stop();
    }

    public bool HasAnyObserver() => _publisher.NumberOfObservers > 0;

    #endregion

    #region IGrpcService

    public ServerServiceDefinition ServerServiceDefinition => MessageCenter.BindService(this);

    #endregion
}
