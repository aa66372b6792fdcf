namespace NetworkAudio;

/// <summary>
/// Checks on Windows that the Npcap capture driver is installed.
/// </summary>
public static class PcapChecker
{
    /// <summary>
    /// True when the Npcap driver is present.
    /// </summary>
    public static bool IsInstalled()
    {
        return File.Exists(Path.Combine(Environment.SystemDirectory, "drivers", "npcap.sys"));
    }
}
