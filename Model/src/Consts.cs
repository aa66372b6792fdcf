/*
 * Builds the per-user settings folder path under the application-data directory and decides once,
 * at type load, whether development mode is on.
 */
namespace Model;

public static class Consts
{
    private static readonly string _countlyEnvironmentVariableName = "debugAnalytics";
    private static readonly string _devEnv_file_name = "DebugCountly.json";

    public static readonly string SettingsDir = Path.Combine( 
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), 
        "MilanManager");
    
    /// <summary>
    /// True when the marker file exists in the settings folder or the environment variable is set
    /// to any value, even an empty one; changes after type load are not seen.
    /// </summary>
    public static readonly bool IsDevEnv = File.Exists(Path.Combine(SettingsDir, _devEnv_file_name)) ||
                                           Environment.GetEnvironmentVariable(_countlyEnvironmentVariableName) != null;
}
