using System.Threading.Tasks;
using ViewModels.DialogsAndWindows;

namespace ViewModels.Services.Interfaces.Dialogs
{
    /// <summary>
    /// Shows the generic modal dialog: a title, content and up to three buttons. The window tag
    /// names the owner window ("DebugWindow", "MessageCenter"); null means the main window.
    /// </summary>
    public interface ITorvimexDialogService
    {
        /// <summary>
        /// Shows the dialog and, once it is closed, returns its <see cref="ITorvimexBaseDialogViewModel.Result"/>.
        /// </summary>
        Task<object?> ShowDialog(ITorvimexBaseDialogViewModel viewModel);

        /// <summary>
        /// Shows the dialog over the tagged window and returns its result once it is closed.
        /// </summary>
        Task<object?> ShowDialog(ITorvimexBaseDialogViewModel viewModel, string? windowTag);

        /// <summary>
        /// Creates the dialog view model of the given type, shows it and returns its result.
        /// </summary>
        Task<object?> ShowDialog<TViewModel>(string? windowTag = null) where TViewModel : ITorvimexBaseDialogViewModel;

        /// <summary>
        /// Closes the dialog shown last.
        /// </summary>
        void CloseDialog();

        /// <summary>
        /// Closes the dialog of the view model.
        /// </summary>
        void CloseDialog(ITorvimexBaseDialogViewModel viewModel);
    }
}
