namespace Model.AutoUpdate;

/// <summary>
/// Outcome of an update check.
/// </summary>
public record UpdateCheckResult(bool AnyError);
