/*
 * Receives controller notifications over the MessageCenter gRPC service and converts them into
 * NotificationReceivedEventArgs. HandleEvent picks a builder by notification type. Each builder
 * unpacks the Any parameters into that type's message shape, converts the protobuf timestamp to a
 * DateTimeOffset and maps the log level through MapLogLevel. It then sets only the fields that
 * shape provides: entity events carry an entity ID, connection events a listener/talker pair,
 * stream events one stream index, text events a string, and debug logs text plus an optional
 * entity. SetupDebugLogs is a separate unary call that sends an enable flag to the server.
 */
using Communication.Interfaces.MessageCenter;
using Grpc.Core;
using Grpc.Net.Client;
using MilanController.GRPC;

namespace GrpcAdapters
{
    public class GrpcMessageCenterAdapter : GrpcBaseAdapter<MessageCenterNotification, NotificationReceivedEventArgs>, IMessageCenterAdapter
    {
        private readonly MessageCenter.MessageCenterClient _client;

        public GrpcMessageCenterAdapter(string address) : this(GrpcChannel.ForAddress(address, CommonGrpcChannelOptions)) { }

        public GrpcMessageCenterAdapter(GrpcChannel channel)
        {
            _client = new MessageCenter.MessageCenterClient(channel);
        }

        /// <summary>
        /// Returns the response task directly, so any call error surfaces when the caller awaits
        /// it.
        /// </summary>
        public Task SetupDebugLogs(bool enabled)
        {
            return _client.SetupDebugLogsAsync(new SetupDebugLogsRequest
            {
                Enable = enabled
            }).ResponseAsync;
        }

        protected override AsyncServerStreamingCall<MessageCenterNotification> CreateEventStream(CancellationToken token)
        {
            return _client.ObserveMessages(new MessageCenterSubscription(), cancellationToken: token);
        }

        protected override void HandleEvent(MessageCenterNotification currentEvent)
        {
            try
            {
                // Notification types with no entry here map to null and raise no event. Each
                // Set/Cleared pair shares one builder and differs only in the NotificationType
                // passed, so both members of a pair must carry the same parameter message.
                NotificationReceivedEventArgs? e = currentEvent.Type switch
                {
                    MessageCenterNotificationType.EntityDiscovered => CreateMessageCenterParametersEntity(currentEvent, NotificationType.EntityDiscovered),
                    MessageCenterNotificationType.EntityOffline => CreateMessageCenterParametersEntity(currentEvent, NotificationType.EntityOffline),
                    MessageCenterNotificationType.RedundancySameGptpGrandleader => CreateMessageCenterParametersEntity(currentEvent, NotificationType.RedundancySameGptpGrandleader),
                    MessageCenterNotificationType.RedundancySameGptpGrandleaderCleared => CreateMessageCenterParametersEntity(currentEvent, NotificationType.RedundancySameGptpGrandleaderCleared),
                    MessageCenterNotificationType.StreamInputMsrperrorSet => CreateMessageCenterParameterConnection(currentEvent, NotificationType.StreamInputMsrperrorSet),
                    MessageCenterNotificationType.StreamInputMsrperrorCleared => CreateMessageCenterParameterConnection(currentEvent, NotificationType.StreamInputMsrperrorCleared),
                    MessageCenterNotificationType.StreamInputNotLockedSet => CreateMessageCenterParametersStream(currentEvent, NotificationType.StreamInputNotLockedSet),
                    MessageCenterNotificationType.StreamInputNotLockedCleared => CreateMessageCenterParametersStream(currentEvent, NotificationType.StreamInputNotLockedCleared),
                    MessageCenterNotificationType.ListenerConnectionTalkerOfflineSet => CreateMessageCenterParameterConnection(currentEvent, NotificationType.ListenerConnectionTalkerOfflineSet),
                    MessageCenterNotificationType.ListenerConnectionTalkerOfflineCleared => CreateMessageCenterParameterConnection(currentEvent, NotificationType.ListenerConnectionTalkerOfflineCleared),
                    MessageCenterNotificationType.CaptureLibraryVersion => CreateMessageCenterParameterText(currentEvent, NotificationType.CaptureLibraryVersion),
                    MessageCenterNotificationType.NetworkInterfaceDiscovered => CreateMessageCenterParameterText(currentEvent, NotificationType.NetworkInterfaceDiscovered),
                    MessageCenterNotificationType.DebugSystemLog => CreateDebugSystemLog(currentEvent),
                    _ => null
                };

                if (e != null)
                    OnEventReceived(e);
            }
            catch (RpcException)
            {
            }
        }

        /// <summary>
        /// Debug logs reuse the entity-with-text parameters. An EntityId of 0 is read as "no
        /// entity" and stored as null, so 0 gives null while 17 gives 17.
        /// </summary>
        private NotificationReceivedEventArgs CreateDebugSystemLog(MessageCenterNotification msg)
        {
            var param = msg.Parameters.Unpack<MessageCenterParametersEntityWithText>();
            return new NotificationReceivedEventArgs(msg.Timestamp.ToDateTimeOffset(), NotificationType.DebugSystemLog, MapLogLevel(msg.LogLevel))
            {
                Text = param.Text,
                EntityId = param.EntityId != 0 ? param.EntityId : null
            };
        }

        /// <summary>
        /// Serves both the capture-library version and a discovered network interface; the text is
        /// the only payload carried.
        /// </summary>
        private NotificationReceivedEventArgs CreateMessageCenterParameterText(MessageCenterNotification msg, NotificationType type)
        {
            var param = msg.Parameters.Unpack<MessageCenterParametersText>();

            return new NotificationReceivedEventArgs(msg.Timestamp.ToDateTimeOffset(), type, MapLogLevel(msg.LogLevel))
            {
                Text = param.Text
            };
        }

        private NotificationReceivedEventArgs CreateMessageCenterParametersStreams(MessageCenterNotification msg, NotificationType type)
        {
            var param = msg.Parameters.Unpack<MessageCenterParametersStreams>();

            return new NotificationReceivedEventArgs(msg.Timestamp.ToDateTimeOffset(), type, MapLogLevel(msg.LogLevel))
            {
                EntityId = param.EntityId,
                StreamIndexes = [.. param.StreamIndexes]
            };
        }

        /// <summary>
        /// Wraps the single StreamIndex in a one-element collection, so stream notifications fill
        /// the same StreamIndexes property as multi-stream ones.
        /// </summary>
        private NotificationReceivedEventArgs CreateMessageCenterParametersStream(MessageCenterNotification msg, NotificationType type)
        {
            var param = msg.Parameters.Unpack<MessageCenterParametersStream>();

            return new NotificationReceivedEventArgs(msg.Timestamp.ToDateTimeOffset(), type, MapLogLevel(msg.LogLevel))
            {
                EntityId = param.EntityId,
                StreamIndexes = [param.StreamIndex]
            };
        }

        /// <summary>
        /// EntityId is set to the listener. The Connection pairs listener and talker, with both
        /// stream indexes narrowed to ushort, so 65536 becomes 0 when unchecked. The listener's AVB
        /// interface index is kept in its own property.
        /// </summary>
        private NotificationReceivedEventArgs CreateMessageCenterParameterConnection(MessageCenterNotification msg, NotificationType type)
        {
            var param = msg.Parameters.Unpack<MessageCenterParametersConnection>();

            return new NotificationReceivedEventArgs(msg.Timestamp.ToDateTimeOffset(), type, MapLogLevel(msg.LogLevel))
            {
                EntityId = param.ListenerEntityId,
                Connection = new(param.ListenerEntityId, (ushort)param.ListenerStreamIndex, param.TalkerEntityId, (ushort)param.TalkerStreamIndex),
                AvbInterfaceIndex = param.ListenerAvbIndex
            };
        }

        /// <summary>
        /// Carries only the entity ID. It serves discovery, offline, and the redundancy grandleader
        /// set and cleared notifications.
        /// </summary>
        private NotificationReceivedEventArgs CreateMessageCenterParametersEntity(MessageCenterNotification msg, NotificationType type)
        {
            var param = msg.Parameters.Unpack<MessageCenterParametersEntity>();

            return new NotificationReceivedEventArgs(msg.Timestamp.ToDateTimeOffset(), type, MapLogLevel(msg.LogLevel))
            {
                EntityId = param.EntityId
            };
        }

        /// <summary>
        /// Maps each of the five levels to the one of the same name. Any other value throws
        /// NotImplementedException.
        /// </summary>
        private NotificationLogLevel MapLogLevel(MessageCenterNotificationLogLevel logLvl)
        {
            return logLvl switch
            {
                MessageCenterNotificationLogLevel.Error => NotificationLogLevel.Error,
                MessageCenterNotificationLogLevel.Warning => NotificationLogLevel.Warning,
                MessageCenterNotificationLogLevel.Info => NotificationLogLevel.Info,
                MessageCenterNotificationLogLevel.Debug => NotificationLogLevel.Debug,
                MessageCenterNotificationLogLevel.Trace => NotificationLogLevel.Trace,
                _ => throw new NotImplementedException()
            };
        }
    }
}
