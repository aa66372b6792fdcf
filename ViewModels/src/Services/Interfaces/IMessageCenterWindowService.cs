using System;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Shows the message center in its own floating window.
    /// </summary>
    public interface IMessageCenterWindowService
    {
        /// <summary>
        /// Raised when the floating window has been closed.
        /// </summary>
        event EventHandler? WindowClosed;

        /// <summary>
        /// Opens the floating window.
        /// </summary>
        void OpenWindow();

        /// <summary>
        /// Closes the floating window if it is open.
        /// </summary>
        void CloseWindow();

        /// <summary>
        /// The floating window, or null when it is not open.
        /// </summary>
        object? GetWindow();
    }
}
