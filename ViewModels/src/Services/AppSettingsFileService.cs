/*
 * Loads, saves and deletes one JSON settings file in Consts.SettingsDir. LoadSettings falls back
 * to a default AppSettings when the file is missing, cannot be read or fails to parse, so callers
 * never get null. SaveSettings creates the directory if needed and then writes the file
 * asynchronously. RemoveSettingsFile deletes the file only when it exists.
 */
using Model;
using System;
using System.IO;
using System.Threading.Tasks;
using ViewModels.Services.Interfaces;
using ViewModels.Settings;

namespace ViewModels.Services
{
    public class AppSettingsFileService : IAppSettingsFileService
    {
        private const string _settings_file_name = "AppSettings.json";
        private static readonly string _settingsDir = Consts.SettingsDir;
        /// <summary>
        /// Computed once from the static directory and file name.
        /// </summary>
        private static readonly string _settingsPath = Path.Combine(_settingsDir, _settings_file_name);

        public AppSettings LoadSettings()
        {
            try
            {
                string? json = null;
                if (File.Exists(_settingsPath))
                {
                    json = File.ReadAllText(_settingsPath);
                }

                if (json == null)
                {
                    return new AppSettings();
                }

                return AppSettings.FromJson(json) ?? new AppSettings();
            }
            catch (Exception)
            {
                return new AppSettings();
            }
        }

        public Task SaveSettings(AppSettings settings)
        {
            // Nothing is caught here, unlike in LoadSettings, so a failure to create the directory
            // throws to the caller.
            if (!Directory.Exists(_settingsDir))
            {
                Directory.CreateDirectory(_settingsDir);
            }

            return File.WriteAllTextAsync(_settingsPath, settings.ToJson());
        }

        public void RemoveSettingsFile()
        {
            if (File.Exists(_settingsPath))
            {
                File.Delete(_settingsPath);
            }
        }
    }
}
