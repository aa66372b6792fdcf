namespace Model.AutoUpdate;

/// <summary>
/// Provides methods to communicate with the remote repository in order
/// to retrieve information about new software releases, download
/// the corresponding installers and eventually update the software. 
/// </summary>
public interface IUpdateService
{
	/// <summary>
	/// Both events carry plain EventArgs. Handlers read IsCheckingUpdate and AvailableVersion to
	/// learn how a check turned out.
	/// </summary>
	public event EventHandler BackgroundCheckStarted;
	public event EventHandler BackgroundCheckPerformed;

	/// <summary>
	/// CurrentVersion is a System.Version, while the available release is described by
	/// UpdateVersionInfo.
	/// </summary>
	Version CurrentVersion { get; }
	UpdateVersionInfo AvailableVersion { get; }
	bool IsInstallerAvailable { get; }
	bool IsCheckingUpdate { get; }

	/// <summary>
	/// Starts the background checking that StopBackgroundCheck ends. The events above report each
	/// background pass.
	/// </summary>
	void StartBackgroundCheck();
	void StopBackgroundCheck();

	/// <summary>
	/// Queries the remote repository to check for a new software update.
	/// Exceptions are raised in case of generic or internal errors.
	/// </summary>
	Task<UpdateCheckResult> CheckUpdates();

	/// <summary>
	/// Store the skipped version number in order not to notify the user
	/// about the availability of the already declined version.
	/// </summary>
	void SkipAvailableVersion();

	/// <summary>
	/// Tries to asynchronously download and store in memory the release notes of the available
	/// that are present inside the remote repository. If the operation is successful, returns
	/// a <see cref="ReleaseNotesDownloadResult"/> object which contains the release notes,
	/// otherwise if the operation failed, an expcetion will be thrown.
	/// </summary>
	Task<ReleaseNotesDownloadResult> TryDownloadReleaseNotes(UpdateVersionInfo versionInfo);

	/// <summary>
	/// Tries to download the available update.
	/// </summary>
	Task<string> TryDownloadUpdate();

	/// <summary>
	/// Tries to download the available update.
	/// </summary>
	Task<string> TryDownloadUpdate(IProgress<UpdateDownloadProgress> progress, CancellationToken cancellationToken = default);

	/// <summary>
	/// Schedule an update during the next 
	/// application close.
	/// </summary>
	void ScheduleUpdateOnClose();
}
