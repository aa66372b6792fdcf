namespace Model.AutoUpdate;

/// <summary>
/// Release notes of a release as HTML, or the error that stopped their download.
/// </summary>
public record ReleaseNotesDownloadResult(string? ReleaseNotesAsHtml, Exception? Exception);
