namespace ViewModels.DialogsAndWindows;

/// <summary>
/// Asks the user to confirm a change.
/// </summary>
public interface IConfirmationDialogViewModel : ITorvimexBaseDialogViewModel
{
}
