using ViewModels.DialogsAndWindows;

namespace ViewModels.MessageCenter;

/// <summary>
/// Asks the user to confirm clearing the event log.
/// </summary>
public interface IMessageCenterClearConfirmDialogViewModel : ITorvimexBaseDialogViewModel
{
}
