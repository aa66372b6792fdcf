namespace ViewModels.DialogsAndWindows;

/// <summary>
/// The main window: selected interfaces, teaching tip and survey badge.
/// </summary>
public interface IMainWindowViewModel
{
    /// <summary>
    /// The selected primary interface, or null.
    /// </summary>
    ObservableNetworkInterface? PrimaryInterface { get; }

    /// <summary>
    /// The selected secondary interface, or null.
    /// </summary>
    ObservableNetworkInterface? SecondaryInterface { get; }

    /// <summary>
    /// Whether the save and load teaching tip is shown.
    /// </summary>
    bool IsSaveLoadTeachingTipVisible { get; set; }

    /// <summary>
    /// Whether the survey badge is shown.
    /// </summary>
    bool IsSurveyBadgeVisible { get; set; }
}
