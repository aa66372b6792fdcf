using System.Threading.Tasks;
using ViewModels.CommonObservables;

namespace ViewModels.Services.Interfaces.Dialogs
{
    /// <summary>
    /// Shows the firmware upgrade dialog of a device.
    /// </summary>
    public interface IFirmwareUpgradeDialogService
    {
        /// <summary>
        /// Shows the dialog for uploading the firmware image to the device; completes when it is closed.
        /// </summary>
        Task ShowDialog(ObservableDevice device, byte[] firmware);

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        void CloseDialog();
    }
}
