using System.Collections.Generic;
using ViewModels.CommonObservables;
using ViewModels.Navigation;

namespace ViewModels.Routing;

/// <summary>
/// The matrix binding talker streams and mapping channels to the selected listeners.
/// </summary>
public interface IListenersRoutingMatrixViewModel : INavigationAware
{
    /// <summary>
    /// The listeners shown.
    /// </summary>
    IList<ObservableDevice> SelectedDevices { get; set; }
}
