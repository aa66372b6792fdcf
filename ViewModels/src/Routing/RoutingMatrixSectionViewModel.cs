/*
 * Holds the listeners and talkers routing matrices and pushes the selection into them through
 * generated change callbacks: SelectedTalker goes to the talkers matrix and SelectedListeners to
 * the listeners matrix, while ShowTalkers is only stored. A navigation request goes to one matrix
 * only, chosen by which target stream the request names.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using ViewModels.CommonObservables;
using ViewModels.Navigation;

namespace ViewModels.Routing;

public partial class RoutingMatrixSectionViewModel : ObservableObject, IRoutingMatrixSectionViewModel
{
    public RoutingMatrixSectionViewModel(
        IListenersRoutingMatrixViewModel listenersMatrixViewModel,
        ITalkersRoutingMatrixViewModel talkersMatrixViewModel
        )
    {
        ListenersMatrixViewModel = listenersMatrixViewModel;
        TalkersMatrixViewModel = talkersMatrixViewModel;
    }


    public void ProcessNavigation(NavigationRequest request)
    {
        // If both targets are set, the listener matrix wins. If neither is set, the request is
        // ignored.
        if (request.TargetListenerStream is not null) { ListenersMatrixViewModel.ProcessNavigation(request); return; }
        if (request.TargetTalkerStream is not null) { TalkersMatrixViewModel.ProcessNavigation(request); return; }
    }


    public IListenersRoutingMatrixViewModel ListenersMatrixViewModel { get; }
    public ITalkersRoutingMatrixViewModel TalkersMatrixViewModel { get; }


    [ObservableProperty]
    private bool _showTalkers;

    [ObservableProperty]
    private ObservableDevice _selectedTalker;

    /// <summary>
    /// The generated setter calls this only when the value differs, so assigning the same device
    /// again does not reach the matrix.
    /// </summary>
    partial void OnSelectedTalkerChanged(ObservableDevice value)
    {
        TalkersMatrixViewModel.SelectedDevice = value;
    }

    [ObservableProperty]
    private IList<ObservableDevice> _selectedListeners = new List<ObservableDevice>();

    partial void OnSelectedListenersChanged(IList<ObservableDevice> value)
    {
        ListenersMatrixViewModel.SelectedDevices = value;
    }

}
