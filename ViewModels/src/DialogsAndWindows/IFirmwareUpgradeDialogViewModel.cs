namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The firmware upgrade dialog of one device.
/// </summary>
public interface IFirmwareUpgradeDialogViewModel
{
}
