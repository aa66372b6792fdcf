namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The page the about dialog shows; the values alternate by adding one modulo two.
/// </summary>
public enum AboutPageState
{
    About = 0,
    Credits = 1
}
