using System.Threading.Tasks;
using ViewModels.Settings;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Reads and writes the application settings file.
    /// </summary>
    public interface IAppSettingsFileService
    {
        /// <summary>
        /// The stored settings, or defaults when there are none.
        /// </summary>
        AppSettings LoadSettings();

        /// <summary>
        /// Writes the settings to the file.
        /// </summary>
        Task SaveSettings(AppSettings settings);

        /// <summary>
        /// Deletes the settings file.
        /// </summary>
        void RemoveSettingsFile();
    }
}
