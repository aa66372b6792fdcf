using ViewModels.CommonObservables;
using ViewModels.Navigation;

namespace ViewModels.Routing;

/// <summary>
/// The matrix of a talker's output streams and channel mappings.
/// </summary>
public interface ITalkersRoutingMatrixViewModel : INavigationAware
{
    /// <summary>
    /// The talker shown, or null.
    /// </summary>
    ObservableDevice? SelectedDevice { get; set; }
}
