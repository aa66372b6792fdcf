namespace ViewModels.MessageCenter;

/// <summary>
/// The message center docked in the main window.
/// </summary>
public interface IMainWindowMessageCenterSectionViewModel
{
}
