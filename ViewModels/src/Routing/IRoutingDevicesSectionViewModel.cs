using System.Collections.Generic;
using System.ComponentModel;
using ViewModels.CommonObservables;
using ViewModels.Navigation;

namespace ViewModels.Routing;

/// <summary>
/// The listener and talker lists of the routing tab.
/// </summary>
public interface IRoutingDevicesSectionViewModel : INotifyPropertyChanged, INavigationAware
{
    /// <summary>
    /// Whether the talker list is shown instead of the listener list.
    /// </summary>
    bool ShowTalkers { get; }

    /// <summary>
    /// The selected listeners.
    /// </summary>
    IList<ObservableDevice> SelectedListeners { get; }

    /// <summary>
    /// The selected talkers.
    /// </summary>
    IList<ObservableDevice> SelectedTalkers { get; }
}
