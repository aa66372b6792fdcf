/*
 * Exposes the configuration view's title and raises ViewToggled from the generated
 * ToggleViewCommand so the network tab can switch views.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace ViewModels.Network;

public partial class NetworkConfigurationViewModel : ObservableObject, INetworkConfigurationViewModel
{
    public event EventHandler? ViewToggled;

    public string Title => nameof(NetworkConfigurationViewModel);

    [RelayCommand]
    private void ToggleView()
    {
        ViewToggled?.Invoke(this, EventArgs.Empty);
    }
}
