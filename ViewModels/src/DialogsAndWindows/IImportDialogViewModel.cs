namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The dialog matching saved devices to devices on the network and applying the saved state.
/// </summary>
public interface IImportDialogViewModel
{
}
