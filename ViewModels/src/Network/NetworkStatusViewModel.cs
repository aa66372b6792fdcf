/*
 * Groups the error list and diagram view models for the status view, and raises the error list's
 * ViewToggled again with itself as sender so the network tab can switch views.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;

namespace ViewModels.Network;

public class NetworkStatusViewModel : ObservableObject, INetworkStatusViewModel
{
    public NetworkStatusViewModel(
        INetworkErrorsViewModel networkErrorsVM,
        INetworkDiagramViewModel networkDiagramVM
    )
    {
        NetworkErrorsVM = networkErrorsVM;
        NetworkDiagramVM = networkDiagramVM;

        NetworkErrorsVM.ViewToggled += (s, e) =>
        {
            ViewToggled?.Invoke(this, EventArgs.Empty);
        };
    }

    public event EventHandler? ViewToggled;

    public string Title => nameof(NetworkStatusViewModel);

    public INetworkErrorsViewModel NetworkErrorsVM { get; }

    public INetworkDiagramViewModel NetworkDiagramVM { get; }
}
