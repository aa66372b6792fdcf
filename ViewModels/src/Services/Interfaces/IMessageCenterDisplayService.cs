using System;
using System.Collections.Generic;
using ViewModels.MessageCenter;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// The event-log entries shown in the message center, its unread counter and its open and
    /// floating state.
    /// </summary>
    public interface IMessageCenterDisplayService
    {
        /// <summary>
        /// Raised when the message center opens, closes, docks or floats.
        /// </summary>
        event EventHandler<MessageCenterStateChangedEventArgs>? StateChanged;

        /// <summary>
        /// Raised when entries are added or cleared, or the counter is reset.
        /// </summary>
        event EventHandler<MessageCenterLogsUpdatedEventArgs>? LogsUpdated;

        /// <summary>
        /// A copy of the entries.
        /// </summary>
        IReadOnlyList<EventLogMessage> Logs { get; }

        /// <summary>
        /// Whether the message center is open.
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// Whether the message center is shown in its own window.
        /// </summary>
        bool IsFloating { get; }

        /// <summary>
        /// The last saved grid layout.
        /// </summary>
        MessageCenterDisplayConfig DisplayConfig { get; }

        /// <summary>
        /// The number of unread countable entries.
        /// </summary>
        int MessageCounter { get; }

        /// <summary>
        /// The most severe level among unread entries, or null.
        /// </summary>
        EventLogLevel? HighestMessageLevel { get; }

        /// <summary>
        /// Marks every entry read.
        /// </summary>
        void ResetMessageCounter();

        /// <summary>
        /// Closes the message center.
        /// </summary>
        void CloseMessageCenter();

        /// <summary>
        /// Saves the grid layout and closes the message center.
        /// </summary>
        void CloseMessageCenter(MessageCenterDisplayConfig displayConfig);

        /// <summary>
        /// Opens the message center, docked or floating as it last was.
        /// </summary>
        void OpenMessageCenter();

        /// <summary>
        /// Saves the grid layout and switches between docked and floating.
        /// </summary>
        void DetachOrAttach(MessageCenterDisplayConfig displayConfig);

        /// <summary>
        /// Saves the grid layout.
        /// </summary>
        void SaveDisplayConfig(MessageCenterDisplayConfig displayConfig);
    }
}
