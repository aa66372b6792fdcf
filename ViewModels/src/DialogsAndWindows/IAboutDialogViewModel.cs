namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The about dialog with the licences and credits.
/// </summary>
public interface IAboutDialogViewModel
{
}
