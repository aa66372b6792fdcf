namespace Model.AutoUpdate;

/// <summary>
/// A release available in the update feed.
/// </summary>
public class UpdateVersionInfo
{
}
