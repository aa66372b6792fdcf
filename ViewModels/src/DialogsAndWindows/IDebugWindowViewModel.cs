namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The debug window.
/// </summary>
public interface IDebugWindowViewModel
{
}
