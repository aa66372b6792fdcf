namespace ViewModels.MessageCenter;

/// <summary>
/// The message center in its own floating window.
/// </summary>
public interface IMessageCenterWindowViewModel
{
    /// <summary>
    /// Called when the floating window closes; saves its grid layout.
    /// </summary>
    void Closing();
}
