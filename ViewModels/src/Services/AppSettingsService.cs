/*
 * Keeps one in-memory AppSettings, loaded through the file service in the constructor, and exposes
 * parts of it through several narrow interfaces: sorting, sampling rate, window position, teaching
 * tips and survey. Setters change only memory. Nothing reaches disk until Persist, which first
 * takes the current window position and then saves the whole object. RestoreDefaults puts in a
 * fresh AppSettings and deletes the file, so a later Persist writes the defaults back.
 */
using Model.SamplingRate;
using ViewModels.Services.Interfaces;
using ViewModels.Settings;

namespace ViewModels.Services
{
    public class AppSettingsService : IDataGridDisplayService, ISamplingRateStorageService, IWindowPositionSettingsService, IRestoreDefaultSettingsService, ITeachingTipsService, ISurveySettingsService
    {
        private readonly IAppSettingsFileService _appSettingsFileService;
        private readonly IWindowPositionService _windowPositionService;
        /// <summary>
        /// RestoreDefaults replaces this object as a whole, so a sub-object a caller read earlier,
        /// such as TeachingTipsSettings, still belongs to the discarded instance.
        /// </summary>
        private AppSettings _settings;

        public AppSettingsService(IAppSettingsFileService appSettingsFileService, IWindowPositionService windowPositionService)
        {
            _appSettingsFileService = appSettingsFileService;
            _windowPositionService = windowPositionService;
            _settings = _appSettingsFileService.LoadSettings();
        }

        public Freq SamplingRateCachedValue
        {
            get => _settings.SamplingRateSettings.GlobalSamplingRate;
            set => _settings.SamplingRateSettings.GlobalSamplingRate = value;
        }

        public WindowPositionSettings WindowPositionSettings
        {
            get => _settings.WindowPositionSettings;
            set => _settings.WindowPositionSettings = value;
        }

        public SurveySettings SurveySettings
        {
            get => _settings.SurveySettings;
            set => _settings.SurveySettings = value;
        }

        public TeachingTipsSettings TeachingTipsSettings => _settings.TeachingTipsSettings;

        public SortColumnOption? GetSortingSetting(string tag)
        {
            // For an unknown tag, TryGetValue leaves value null, so the method returns null
            // instead of throwing.
            _settings.SortingSettings.Settings.TryGetValue(tag, out DataGridDisplaySettings? value);
            return value?.SortColumn;
        }

        public void SetSortingSetting(string tag, SortColumnOption? currentSorting)
        {
            // Creates the entry for a tag on first use. Storing a null sort clears the column but
            // keeps the entry.
            if (!_settings.SortingSettings.Settings.TryGetValue(tag, out var value))
            {
                value = new DataGridDisplaySettings();
                _settings.SortingSettings.Settings[tag] = value;
            }

            value.SortColumn = currentSorting;
        }

        public Task Persist()
        {
            var windowPosition = _windowPositionService.GetWindowPosition();
            // When no position is available, the last stored window position is kept and saved.
            if (windowPosition != null)
            {
                _settings.WindowPositionSettings = windowPosition;
            }

            return _appSettingsFileService.SaveSettings(_settings);
        }

        public void RestoreDefaults()
        {
            _settings = new AppSettings();
            _appSettingsFileService.RemoveSettingsFile();
        }
    }
}
