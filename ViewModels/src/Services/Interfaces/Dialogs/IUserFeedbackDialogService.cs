using System.Threading.Tasks;

namespace ViewModels.Services.Interfaces.Dialogs
{
    /// <summary>
    /// Shows the dialog for sending feedback.
    /// </summary>
    public interface IUserFeedbackDialogService
    {
        /// <summary>
        /// Shows the dialog; completes when it is closed.
        /// </summary>
        Task ShowDialog();
    }
}
