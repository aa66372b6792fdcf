using System.Threading.Tasks;

namespace ViewModels.Services.Interfaces.Dialogs
{
    /// <summary>
    /// Shows the dialog choosing the primary and secondary network interfaces.
    /// </summary>
    public interface IInterfaceSelectionDialogService
    {
        /// <summary>
        /// Shows the dialog; completes when it is closed.
        /// </summary>
        Task ShowDialog();

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        void CloseDialog();
    }
}
