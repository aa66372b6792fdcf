/*
 * Contract for reading the current application settings, clearing them, and saving them
 * asynchronously.
 */
namespace ControllerService
{
    public interface ISettingsManager
    {
        AppSettings AppSettings { get; }

        void ClearSettings();
        Task<bool> SaveSettings();
    }
}
