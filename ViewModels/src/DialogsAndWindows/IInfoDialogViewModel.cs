namespace ViewModels.DialogsAndWindows;

/// <summary>
/// Shows a message with one button.
/// </summary>
public interface IInfoDialogViewModel : ITorvimexBaseDialogViewModel
{
}
