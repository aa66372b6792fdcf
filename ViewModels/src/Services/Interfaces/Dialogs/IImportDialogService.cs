using System;
using System.Threading.Tasks;

namespace ViewModels.Services.Interfaces.Dialogs
{
    /// <summary>
    /// Shows the dialog that applies a saved network state to the devices on the network.
    /// </summary>
    public interface IImportDialogService
    {
        /// <summary>
        /// Reads the saved network state from the file and shows the dialog; completes when it is closed.
        /// </summary>
        Task ShowDialog(Uri file);

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        void CloseDialog();
    }
}
