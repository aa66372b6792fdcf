namespace ViewModels.DialogsAndWindows;

/// <summary>
/// Tells the user that the controller service is lost and offers a restart.
/// </summary>
public interface IServiceDisconnectionDialogViewModel : ITorvimexBaseDialogViewModel
{
}
