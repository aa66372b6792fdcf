using System.Windows.Input;

namespace ViewModels.DialogsAndWindows;

/// <summary>
/// A generic modal dialog as the dialog service shows it: a title, content and up to three buttons.
/// </summary>
public interface ITorvimexBaseDialogViewModel
{
    /// <summary>
    /// Title of the dialog.
    /// </summary>
    object Title { get; set; }

    /// <summary>
    /// Content to display; text or a view model.
    /// </summary>
    object? Content { get; set; }

    /// <summary>
    /// Run when the primary button is pressed.
    /// </summary>
    ICommand? PrimaryButtonCommand { get; set; }

    /// <summary>
    /// The answer, set by the button commands before the dialog closes.
    /// </summary>
    object? Result { get; set; }
}
