using System.Threading.Tasks;
using ViewModels.DialogsAndWindows;

namespace ViewModels.Services.Interfaces.Dialogs
{
    /// <summary>
    /// Shows the dialog offering a new application version.
    /// </summary>
    public interface IAppUpdateDialogService
    {
        /// <summary>
        /// Shows the dialog and returns the user's answer, or null when it was closed without one.
        /// </summary>
        Task<AppUpdateDialogResponse?> ShowDialog();

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        void CloseDialog();
    }
}
