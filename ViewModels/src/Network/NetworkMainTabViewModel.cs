/*
 * Top-level network tab that holds the status and configuration view models and shows one at a
 * time. A ViewToggled event from either one flips IsStatusVisible, which starts as true. The tab
 * name is resolved from a localization key.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using ViewModels.Services.Interfaces;

namespace ViewModels.Network;

public partial class NetworkMainTabViewModel : ObservableObject, INetworkMainTabViewModel, IAppTab
{
    private readonly string _tabNameKey = "MainTabItem_Network";

    [ObservableProperty]
    private bool _isStatusVisible = true;

    public NetworkMainTabViewModel(
        INetworkStatusViewModel networkStatusVM,
        INetworkConfigurationViewModel networkConfigurationVM,
        ILocalizationService localizationService
    )
    {
        TabName = localizationService.RetriveLocalizedRawString(_tabNameKey);
        NetworkStatusVM = networkStatusVM;
        NetworkConfigurationVM = networkConfigurationVM;

        NetworkStatusVM.ViewToggled += ViewToggled;
        NetworkConfigurationVM.ViewToggled += ViewToggled;
    }

    public string TabName { get; }

    public INetworkStatusViewModel NetworkStatusVM { get; }

    public INetworkConfigurationViewModel NetworkConfigurationVM { get; }

    private void ViewToggled(object? sender, EventArgs e)
    {
        // Each event inverts the flag, so two toggles return to the status view.
        IsStatusVisible = !IsStatusVisible;
    }
}
