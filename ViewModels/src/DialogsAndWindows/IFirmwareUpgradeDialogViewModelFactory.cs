namespace ViewModels.DialogsAndWindows;

/// <summary>
/// Creates firmware upgrade dialog view models.
/// </summary>
public interface IFirmwareUpgradeDialogViewModelFactory
{
}
