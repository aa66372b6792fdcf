namespace Model.AutoUpdate;

/// <summary>
/// Progress of an update download, in percent.
/// </summary>
public record UpdateDownloadProgress(int Percentage);
