using System.Threading.Tasks;

namespace ViewModels.Services.Interfaces.Dialogs
{
    /// <summary>
    /// Shows the about dialog.
    /// </summary>
    public interface IAboutDialogService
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
