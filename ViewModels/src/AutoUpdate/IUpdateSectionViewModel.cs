namespace ViewModels.AutoUpdate;

/// <summary>
/// The update button of the main window.
/// </summary>
public interface IUpdateSectionViewModel
{
}
