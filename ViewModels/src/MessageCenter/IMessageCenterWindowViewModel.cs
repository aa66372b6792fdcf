namespace ViewModels.MessageCenter;

/// <summary>
/// The message center in its own floating window.
/// </summary>
public interface IMessageCenterWindowViewModel
{
}
