namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The answer given in the update dialog.
/// </summary>
public enum AppUpdateDialogResponse
{
    Skip,
    RemindMeLater,
    Download
}
