using ViewModels.Settings;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Stores the main window position.
    /// </summary>
    public interface IWindowPositionSettingsService
    {
        /// <summary>
        /// The stored main window position.
        /// </summary>
        WindowPositionSettings WindowPositionSettings { get; set; }
    }
}
