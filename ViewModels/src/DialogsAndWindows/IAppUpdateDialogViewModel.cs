namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The dialog offering a new application version.
/// </summary>
public interface IAppUpdateDialogViewModel
{
}
