using System;
using System.Linq;
using ViewModels.MessageCenter;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// The constructor is private, so instances come only from the factory methods. Only the Added
    /// case sets NewMessage. For Cleared and ResetCounter it stays null.
    /// </summary>
    public class MessageCenterLogsUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Create a new <see cref="MessageCenterLogsUpdatedEventArgs"/> instance with <see cref="MessageCenterLogsUpdatedType.Added"/>.
        /// </summary>
        public static MessageCenterLogsUpdatedEventArgs CreateLogAddedEventArgs(EventLogMessage newMessage)
        {
            // The object initializer can assign NewMessage's private setter because it runs inside
            // this class.
            return new(MessageCenterLogsUpdatedType.Added)
            {
                NewMessage = newMessage
            };
        }
        /// <summary>
        /// Create a new <see cref="MessageCenterLogsUpdatedEventArgs"/> instance with <see cref="MessageCenterLogsUpdatedType.Cleared"/>.
        /// </summary>
        public static MessageCenterLogsUpdatedEventArgs CreateLogsClearedEventArgs()
        {
            return new(MessageCenterLogsUpdatedType.Cleared);
        }
        /// <summary>
        /// Create a new <see cref="MessageCenterLogsUpdatedEventArgs"/> instance with <see cref="MessageCenterLogsUpdatedType.ResetCounter"/>.
        /// </summary>
        public static MessageCenterLogsUpdatedEventArgs CreateResetCounterEventArgs()
        {
            return new(MessageCenterLogsUpdatedType.ResetCounter);
        }
        /// <summary>
        /// Create the EvnetArgs from the given type.
        /// </summary>
        /// <param name="type">The type of update.</param>
        private MessageCenterLogsUpdatedEventArgs(MessageCenterLogsUpdatedType type)
        {
            // EventType is init-only, but its value always comes from the factory that called this
            // constructor.
            EventType = type;
        }
        /// <summary>
        /// The <see cref="EventLogMessage"/> added.
        /// </summary>
        public EventLogMessage? NewMessage { get; private set; }

        /// <summary>
        /// The update type.
        /// </summary>
        public MessageCenterLogsUpdatedType EventType { get; init; }
    }
}
