/*
 * Builds the routing tab: it reads the tab title from a localized string, holds the devices and
 * matrix sections, and copies the devices section's selection into the matrix section. Selection
 * reaches the matrix in two ways. One is when the devices section replaces its ShowTalkers,
 * SelectedListeners or SelectedTalkers property. The other is when a selection collection changes
 * in place. Because the collection instance can be swapped, the tab remembers which collection it
 * subscribed to and moves its handler on each replacement. Navigation requests go to both
 * sections, devices first.
 */
using System.Collections.Specialized;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using ViewModels.CommonObservables;
using ViewModels.Navigation;
using ViewModels.Services.Interfaces;

namespace ViewModels.Routing;

public class RoutingMainTabViewModel : ObservableObject, IRoutingMainTabViewModel
{
    /// <summary>
    /// The collection that currently carries ListenersCollectionChanged, kept so the handler can be
    /// detached when SelectedListeners is replaced.
    /// </summary>
    private INotifyCollectionChanged _subscribedListeners;

    private INotifyCollectionChanged _subscribedTalkers;

    public string TabName { get; }

    private readonly string _tabNameKey = "MainTabItem_Routing";

    public RoutingMainTabViewModel(
        IRoutingDevicesSectionViewModel devicesSectionViewModel,
        IRoutingMatrixSectionViewModel matrixSectionViewModel,
        ILocalizationService localizationService
        )
    {
        TabName = localizationService.RetriveLocalizedRawString(_tabNameKey);
        DevicesSectionViewModel = devicesSectionViewModel;
        MatrixSectionViewModel = matrixSectionViewModel;
        // Both sections must be assigned before these calls, because the subscribe methods read
        // DevicesSectionViewModel.
        TrySubscribeListeners();
        TrySubscribeTalkers();
        devicesSectionViewModel.PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(IRoutingDevicesSectionViewModel.ShowTalkers))
            {
                matrixSectionViewModel.ShowTalkers = devicesSectionViewModel.ShowTalkers;
            }
            if (e.PropertyName == nameof(IRoutingDevicesSectionViewModel.SelectedListeners))
            {
                matrixSectionViewModel.SelectedListeners = devicesSectionViewModel.SelectedListeners;
                TrySubscribeListeners();
            }
            if (e.PropertyName == nameof(IRoutingDevicesSectionViewModel.SelectedTalkers))
            {
                // The matrix shows a single talker, so only the first selected talker is
                // forwarded; an empty selection forwards null.
                matrixSectionViewModel.SelectedTalker = devicesSectionViewModel.SelectedTalkers.FirstOrDefault();
                TrySubscribeTalkers();
            }
        };
    }


    public IRoutingDevicesSectionViewModel DevicesSectionViewModel { get; }
    public IRoutingMatrixSectionViewModel MatrixSectionViewModel { get; }


    public void ProcessNavigation(NavigationRequest request)
    {
        DevicesSectionViewModel.ProcessNavigation(request);
        MatrixSectionViewModel.ProcessNavigation(request);
    }

    /// <summary>
    /// Detaches from the previous collection first, so replacing the selection never leaves two
    /// handlers attached. A selection that does not raise collection events gets no handler, so
    /// later in-place edits to it are not forwarded.
    /// </summary>
    private void TrySubscribeListeners()
    {
        if (_subscribedListeners is not null)
        {
            _subscribedListeners.CollectionChanged -= ListenersCollectionChanged;
        }
        if (DevicesSectionViewModel.SelectedListeners is INotifyCollectionChanged listeners)
        {
            _subscribedListeners = listeners;
            listeners.CollectionChanged += ListenersCollectionChanged;
        }
    }

    private void TrySubscribeTalkers()
    {
        if (_subscribedTalkers is not null)
        {
            _subscribedTalkers.CollectionChanged -= TalkersCollectionChanged;
        }
        if (DevicesSectionViewModel.SelectedTalkers is INotifyCollectionChanged talkers)
        {
            _subscribedTalkers = talkers;
            talkers.CollectionChanged += TalkersCollectionChanged;
        }
    }

    private void ListenersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // ToList hands the matrix a new list instance. Assigning the same reference again would
        // not count as a change in the generated setter, and the matrix callback would not run.
        MatrixSectionViewModel.SelectedListeners = DevicesSectionViewModel.SelectedListeners.ToList();
    }

    private void TalkersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        MatrixSectionViewModel.SelectedTalker = DevicesSectionViewModel.SelectedTalkers.FirstOrDefault();
    }
}
