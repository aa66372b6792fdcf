namespace ViewModels.DialogsAndWindows;

/// <summary>
/// Tells the user that another controller has locked the device.
/// </summary>
public interface IEntityLockedDialogViewModel : ITorvimexBaseDialogViewModel
{
}
