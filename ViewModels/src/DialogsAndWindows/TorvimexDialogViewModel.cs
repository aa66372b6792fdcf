using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace ViewModels.DialogsAndWindows;

public sealed partial class TorvimexDialogViewModel : TorvimexBaseDialogViewModel
{
    /// <summary>
    /// Title of the dialog
    /// </summary>
    public override object Title { get; set; }

    /// <summary>
    /// Content to display
    /// </summary>
    public override object? Content { get; set; }

    /// <summary>
    /// Primary button to display
    /// </summary>
    public override object? PrimaryButtonContent { get; set; }

    /// <summary>
    /// Secondary button to display
    /// </summary>
    public override object? SecondaryButtonContent { get; set; }

    /// <summary>
    /// Cancel button to display
    /// </summary>
    public override object CancelButtonContent { get; set; }

    public override ICommand? PrimaryButtonCommand { get; set; }

    public override ICommand? SecondaryButtonCommand { get; set; }

    public override ICommand? CancelButtonCommand { get; set; }

    private string _textBoxContent = string.Empty;

    /// <summary>
    /// The TextBoxContent override raises change notifications and starts empty. The other members
    /// here are plain overrides and raise none.
    /// </summary>
    public override string TextBoxContent
    {
        get => _textBoxContent;
        set => SetProperty(ref _textBoxContent, value);
    }

    /// <summary>
    /// This override has its own backing field, so it also starts false.
    /// </summary>
    public override bool HasTextBox { get; set; }

    public override object? Result { get; set; }
}
