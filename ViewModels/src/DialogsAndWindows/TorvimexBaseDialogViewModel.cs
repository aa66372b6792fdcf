/*
 * Shared base for the app's dialog view models. It supplies default sizes, title and content,
 * three button labels with their commands, an optional text box, a result slot and hotkey
 * switches. Although it derives from ObservableObject, these auto-properties raise no change
 * notifications, so a view sees only the values set before it binds.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace ViewModels.DialogsAndWindows;

public abstract class TorvimexBaseDialogViewModel : ObservableObject, ITorvimexBaseDialogViewModel
{
    /// <summary>
    /// The size limits are init-only, so they can be changed only in an object initializer; by
    /// default the width may grow from 406 to 410.
    /// </summary>
    public int Width { get; init; } = 406;

    public int MinHeight { get; init; } = 175;
        
    public int MaxWidth { get; init; } = 410;

    public int MaxHeight { get; init; } = 350;

    public virtual object Title { get; set; }

    /// <summary>
    /// Content to display
    /// </summary>
    public virtual object? Content { get; set; }

    /// <summary>
    /// Primary button to display
    /// </summary>
    public virtual object? PrimaryButtonContent { get; set; }

    /// <summary>
    /// Secondary button to display
    /// </summary>
    public virtual object? SecondaryButtonContent { get; set; }

    /// <summary>
    /// Cancel button to display
    /// </summary>
    public virtual object CancelButtonContent { get; set; }

    public virtual ICommand? PrimaryButtonCommand { get; set; }

    public virtual ICommand? SecondaryButtonCommand { get; set; }

    public virtual ICommand? CancelButtonCommand { get; set; }
    /// <summary>
    /// Dialogs have no text box unless one is enabled, while both button hotkeys start enabled.
    /// </summary>
    public virtual bool HasTextBox { get; set; } = false;

    public virtual string? TextBoxContent { get; set; }

    /// <summary>
    /// Result is an untyped slot; the warning dialogs here store true for confirm and false for
    /// cancel.
    /// </summary>
    public virtual object? Result { get; set; }
    public virtual bool PrimaryButtonHotkeyEnabled { get; set; } = true;
    public virtual bool CancelButtonHotkeyEnabled { get; set; } = true;
}
