using System.Threading.Tasks;

namespace ViewModels.Services.Interfaces.Dialogs
{
    /// <summary>
    /// Shows the warning that a connection would join different clock domains.
    /// </summary>
    public interface IDifferentClockDomainsDialogService
    {
        /// <summary>
        /// Whether the user chose not to see the warning again.
        /// </summary>
        bool IgnorePopup { get; set; }

        /// <summary>
        /// Shows the dialog and returns the result it was closed with.
        /// </summary>
        Task<bool> ShowDialog();

        /// <summary>
        /// Closes the dialog with the result.
        /// </summary>
        void Close(bool result);
    }
}
