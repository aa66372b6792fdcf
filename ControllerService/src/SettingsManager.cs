using NLog;

namespace ControllerService;

/// <summary>
/// Keeps the settings as JSON in a file of the folder given on creation. Settings that cannot be
/// read start out empty.
/// </summary>
public class SettingsManager : ISettingsManager
{
    private const string _settingsFileName = "ControllerServiceSettings.json";
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    private readonly string _settingsFolder;
    private readonly string _settingsPath;

    /// <summary>
    /// Reads the settings saved in the folder, if any.
    /// </summary>
    public SettingsManager(string settingsFolder)
    {
        _settingsFolder = settingsFolder;
        _settingsPath = Path.Combine(settingsFolder, _settingsFileName);
        AppSettings = Load();
    }

    /// <inheritdoc/>
    public AppSettings AppSettings { get; private set; }

    /// <summary>
    /// Forgets every setting and deletes the saved file.
    /// </summary>
    public void ClearSettings()
    {
        AppSettings = new AppSettings();
        try
        {
            File.Delete(_settingsPath);
        }
        catch (IOException ex)
        {
            _logger.Error(ex, "Settings file not deleted");
        }
    }

    /// <summary>
    /// Writes the settings, creating the folder when needed. The write is done before this
    /// returns, so saves made one after the other never overlap. A failure is logged and gives
    /// false.
    /// </summary>
    public Task<bool> SaveSettings()
    {
        try
        {
            Directory.CreateDirectory(_settingsFolder);
            File.WriteAllText(_settingsPath, AppSettings.ToJson());
            return Task.FromResult(true);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            _logger.Error(ex, "Settings not saved");
            return Task.FromResult(false);
        }
    }

    private AppSettings Load()
    {
        try
        {
            if (File.Exists(_settingsPath))
                return AppSettings.FromJson(File.ReadAllText(_settingsPath)) ?? new AppSettings();
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Settings not read");
        }

        return new AppSettings();
    }
}
