namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Resets the application settings.
    /// </summary>
    public interface IRestoreDefaultSettingsService
    {
        /// <summary>
        /// Replaces the settings with their defaults and deletes the settings file.
        /// </summary>
        void RestoreDefaults();
    }
}
