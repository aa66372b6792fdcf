using ViewModels.CommonObservables;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows;

/// <summary>
/// Creates firmware upgrade dialog view models.
/// </summary>
public interface IFirmwareUpgradeDialogViewModelFactory
{
    /// <summary>
    /// Creates the dialog view model for uploading the firmware image to the device.
    /// </summary>
    IFirmwareUpgradeDialogViewModel Create(IFirmwareUpgradeDialogService firmwareUpgradeDialogService, ObservableDevice device, byte[] content);
}
