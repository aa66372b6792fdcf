using System;
using System.Threading.Tasks;

namespace ViewModels.Services.Interfaces.Dialogs
{
    /// <summary>
    /// Asks the user for a file to open or save. Extensions are given without the dot; a null
    /// result means the user cancelled.
    /// </summary>
    public interface IFilePickerDialogService
    {
        /// <summary>
        /// Asks for an existing file matching one of the named filters.
        /// </summary>
        Task<Uri?> ShowOpenDialog(DialogFileExtension[] extensions, string? windowTag = null);

        /// <summary>
        /// Asks for an existing file with one of the extensions.
        /// </summary>
        Task<Uri?> ShowOpenDialog(string[] extensions, string? windowTag = null);

        /// <summary>
        /// Asks where to save a file with one of the extensions.
        /// </summary>
        Task<Uri?> ShowSaveDialog(string[] extensions, string? suggestedFileName = null, string? windowTag = null);
    }
}
