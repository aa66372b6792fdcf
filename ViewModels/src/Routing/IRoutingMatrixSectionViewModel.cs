using System.Collections.Generic;
using ViewModels.CommonObservables;
using ViewModels.Navigation;

namespace ViewModels.Routing;

/// <summary>
/// The routing matrices of the selected listeners or talker.
/// </summary>
public interface IRoutingMatrixSectionViewModel : INavigationAware
{
    /// <summary>
    /// Whether the talker matrix is shown instead of the listener matrix.
    /// </summary>
    bool ShowTalkers { get; set; }

    /// <summary>
    /// The listeners shown in the listener matrix.
    /// </summary>
    IList<ObservableDevice> SelectedListeners { get; set; }

    /// <summary>
    /// The talker shown in the talker matrix, or null.
    /// </summary>
    ObservableDevice? SelectedTalker { get; set; }
}
