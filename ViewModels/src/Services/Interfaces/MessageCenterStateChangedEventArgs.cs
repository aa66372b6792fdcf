using System;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Immutable snapshot of the message center state, taken when the event is raised.
    /// </summary>
    public class MessageCenterStateChangedEventArgs : EventArgs
    {
        public MessageCenterStateChangedEventArgs(bool isOpen, bool isFlotaing, MessageCenter.MessageCenterDisplayConfig displayConfig)
        {
            IsOpen = isOpen;
            IsFlotaing = isFlotaing;
            DisplayConfig = displayConfig;
        }
        /// <summary>
        /// Whether the message center is open.
        /// </summary>
        public bool IsOpen { get; }
        /// <summary>
        /// Whether the message center is in the floating state.
        /// </summary>
        public bool IsFlotaing { get; }
        /// <summary>
        /// The <see cref="MessageCenter.MessageCenterDisplayConfig"/>
        /// </summary>
        public MessageCenter.MessageCenterDisplayConfig DisplayConfig { get; }
    }
}
