// Stands in for the update feed. The feed is a local JSON file whose path is given to the
// constructor; without one, the running version is the latest. Format:
//   { "version": "2.1.0", "releaseNotes": "<p>What changed</p>", "installer": "setup.bin" }
// "installer" is a file path, relative to the feed file's folder unless absolute; downloading it
// copies it to the temporary folder. "releaseNotes" and "installer" may be left out.
using System.Reflection;
using System.Text.Json;
using Model.AutoUpdate;
using NLog;

namespace ClientStubs;

/// <summary>
/// Update service that reads the latest release from a local feed file.
/// </summary>
public class UpdateService : IUpdateService
{
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    private static readonly TimeSpan _backgroundCheckInterval = TimeSpan.FromHours(1);
    private static readonly JsonSerializerOptions _jsonOptions = new() { PropertyNameCaseInsensitive = true };

    private readonly string? _feedFile;
    private FeedEntry? _latest;
    private Version? _skippedVersion;
    private string? _installerPath;
    private Timer? _backgroundCheckTimer;

    /// <summary>
    /// Reads the feed from <paramref name="feedFile"/>; null means there is no feed.
    /// </summary>
    public UpdateService(string? feedFile = null)
    {
        _feedFile = feedFile;
    }

    /// <inheritdoc/>
    public event EventHandler BackgroundCheckStarted;

    /// <inheritdoc/>
    public event EventHandler BackgroundCheckPerformed;

    /// <summary>
    /// The version of the program that runs this code.
    /// </summary>
    public Version CurrentVersion { get; } = Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(1, 0);

    /// <summary>
    /// Set by a check that finds a newer, not skipped version in the feed; null otherwise.
    /// </summary>
    public UpdateVersionInfo AvailableVersion { get; private set; }

    /// <inheritdoc/>
    public bool IsInstallerAvailable => _installerPath != null;

    /// <inheritdoc/>
    public bool IsCheckingUpdate { get; private set; }

    /// <summary>
    /// Checks at once and then every hour until stopped.
    /// </summary>
    public void StartBackgroundCheck()
    {
        _backgroundCheckTimer ??= new Timer(_ => BackgroundCheck(), null, TimeSpan.Zero, _backgroundCheckInterval);
    }

    /// <inheritdoc/>
    public void StopBackgroundCheck()
    {
        _backgroundCheckTimer?.Dispose();
        _backgroundCheckTimer = null;
    }

    /// <summary>
    /// A feed file that cannot be read or parsed is reported as an error.
    /// </summary>
    public Task<UpdateCheckResult> CheckUpdates()
    {
        IsCheckingUpdate = true;
        try
        {
            _latest = _feedFile == null ? null : JsonSerializer.Deserialize<FeedEntry>(File.ReadAllText(_feedFile), _jsonOptions);
            var latestVersion = _latest == null ? null : Version.Parse(_latest.Version);
            AvailableVersion = latestVersion > CurrentVersion && latestVersion != _skippedVersion ? new UpdateVersionInfo() : null;
            return Task.FromResult(new UpdateCheckResult(false));
        }
        catch (Exception ex)
        {
            _logger.Warn(ex, "Reading the update feed {0} failed", _feedFile);
            return Task.FromResult(new UpdateCheckResult(true));
        }
        finally
        {
            IsCheckingUpdate = false;
        }
    }

    /// <summary>
    /// The skipped version is no longer offered by later checks.
    /// </summary>
    public void SkipAvailableVersion()
    {
        _skippedVersion = _latest == null ? null : Version.Parse(_latest.Version);
        AvailableVersion = null;
    }

    /// <summary>
    /// Returns the notes of the release found by the last check.
    /// </summary>
    public Task<ReleaseNotesDownloadResult> TryDownloadReleaseNotes(UpdateVersionInfo versionInfo) =>
        Task.FromResult(new ReleaseNotesDownloadResult(_latest?.ReleaseNotes, null));

    /// <inheritdoc/>
    public Task<string> TryDownloadUpdate() => TryDownloadUpdate(new Progress<UpdateDownloadProgress>());

    /// <summary>
    /// Copies the installer named by the feed to the temporary folder and returns its path; on
    /// failure returns an empty string and IsInstallerAvailable stays false.
    /// </summary>
    public async Task<string> TryDownloadUpdate(IProgress<UpdateDownloadProgress> progress, CancellationToken cancellationToken = default)
    {
        try
        {
            var source = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(_feedFile!))!, _latest!.Installer!);
            var target = Path.Combine(Path.GetTempPath(), Path.GetFileName(source));
            progress.Report(new UpdateDownloadProgress(0));
            await using (var from = File.OpenRead(source))
            await using (var to = File.Create(target))
            {
                await from.CopyToAsync(to, cancellationToken);
            }

            progress.Report(new UpdateDownloadProgress(100));
            _installerPath = target;
            return target;
        }
        catch (Exception ex)
        {
            _logger.Warn(ex, "Downloading the update failed");
            return string.Empty;
        }
    }

    /// <summary>
    /// Records the request in the log; the downloaded installer is left for the user to run.
    /// </summary>
    public void ScheduleUpdateOnClose() => _logger.Info("Update {0} is to be installed when the application closes", _installerPath);

    private void BackgroundCheck()
    {
        BackgroundCheckStarted?.Invoke(this, EventArgs.Empty);
        CheckUpdates().Wait();
        BackgroundCheckPerformed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// One entry of the feed file.
    /// </summary>
    private record FeedEntry(string Version, string? ReleaseNotes, string? Installer);
}
