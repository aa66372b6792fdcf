using ViewModels.Settings;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Reads the current position of the main window.
    /// </summary>
    public interface IWindowPositionService
    {
        /// <summary>
        /// The current bounds of the main window, or null to keep the stored ones.
        /// </summary>
        WindowPositionSettings? GetWindowPosition();
    }
}
