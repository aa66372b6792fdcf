namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The dialog offering a new application version.
/// </summary>
public interface IAppUpdateDialogViewModel
{
    /// <summary>
    /// The user's answer, or null when none was given.
    /// </summary>
    AppUpdateDialogResponse? Response { get; }
}
