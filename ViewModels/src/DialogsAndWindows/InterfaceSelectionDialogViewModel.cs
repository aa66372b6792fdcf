/*
 * Lets the user pick a primary and a secondary network interface from two lists that are kept in
 * sync with the network services through their events. Any change to the service's interface set
 * rebuilds Interfaces, and each rebuild refilters both available lists. Each list leaves out
 * whatever the other side has selected. Confirm writes both selections back to the network state
 * service and sets Result. Dispose must be called to detach the four event handlers.
 */
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Model.NetworkInterfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows;

public partial class InterfaceSelectionDialogViewModel : ObservableObject, IInterfaceSelectionDialogViewModel
{
    private readonly INetworkStateService _networkStateService;
    private readonly IInterfaceSelectionDialogService _dialogService;
    private readonly INetworkInterfaceService _networkInterfaceService;

    /// <summary>
    /// Kept sorted by CompareTo and updated in place by FilterAvailableInterfaces rather than
    /// replaced.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<ObservableNetworkInterface> _availablePrimaryInterfaces = [];

    [ObservableProperty]
    private ObservableCollection<ObservableNetworkInterface> _availableSecondaryInterfaces = [];

    /// <summary>
    /// Wraps the core interface; CoreInterface is what Confirm passes back to the network state
    /// service.
    /// </summary>
    [ObservableProperty]
    private ObservableNetworkInterface _selectedPrimaryInterface;

    [ObservableProperty]
    private ObservableNetworkInterface _selectedSecondaryInterface;

    [ObservableProperty]
    private bool _isPrimaryInterfaceOnline;

    [ObservableProperty]
    private bool _isSecondaryInterfaceOnline;

    [ObservableProperty]
    private ObservableCollection<ObservableNetworkInterface> _interfaces = [];

    public InterfaceSelectionDialogViewModel(INetworkInterfaceService networkInterfaceService, INetworkStateService networkStateService, IInterfaceSelectionDialogService dialogService)
    {
        _networkStateService = networkStateService;
        _dialogService = dialogService;
        _networkInterfaceService = networkInterfaceService;

        AvailablePrimaryInterfaces = [];
        AvailableSecondaryInterfaces = [];

        // Setting the backing fields directly raises no change callbacks, so the selections exist
        // before UpdateInterfaces reads them.
        _selectedPrimaryInterface = new ObservableNetworkInterface(networkStateService.PrimaryInterface);
        _selectedSecondaryInterface = new ObservableNetworkInterface(networkStateService.SecondaryInterface);

        // The order matters: Interfaces must be filled before the selections are reassigned,
        // because reassigning a selection refilters the other list from Interfaces.
        UpdateInterfaces();
        UpdateSelectedInterfaces();
        UpdateInterfacesStatus();

        // Each handler is removed again in Dispose; until then the services hold a reference to
        // this view model.
        networkStateService.InterfaceChanged += InterfaceChanged;
        networkStateService.InterfaceStatusChanged += InterfaceStatusChanged;
        networkInterfaceService.InterfaceCollectionChanged += InterfaceCollectionChanged;
        networkInterfaceService.InterfaceUpdated += InterfaceUpdated;
    }

    /// <inheritdoc/>
    public bool? Result { get; private set; }

    public void Dispose()
    {
        _networkStateService.InterfaceChanged -= InterfaceChanged;
        _networkStateService.InterfaceStatusChanged -= InterfaceStatusChanged;
        _networkInterfaceService.InterfaceCollectionChanged -= InterfaceCollectionChanged;
        _networkInterfaceService.InterfaceUpdated -= InterfaceUpdated;
        // Clear changes the collection in place without reassigning the property, so
        // OnInterfacesChanged does not run and the available lists keep their items.
        Interfaces.Clear();
    }

    private void InterfaceUpdated(object? sender, InterfaceUpdatedEventArgs e)
    {
        // Reload interfaces
        UpdateInterfaces();
    }

    private void InterfaceCollectionChanged(object? sender, NetworkInterfaceCollectionChangedEventArgs e)
    {
        // Reload interfaces
        UpdateInterfaces();
    }

    private void InterfaceStatusChanged(object? sender, InterfaceStatusChangedEventArgs e)
    {
        UpdateInterfacesStatus();
    }

    private void InterfaceChanged(object? sender, InterfaceChangedEventArgs e)
    {
        UpdateSelectedInterfaces();
    }

    private void UpdateInterfacesStatus()
    {
        IsPrimaryInterfaceOnline = _networkStateService.IsPrimaryInterfaceOnline;
        IsSecondaryInterfaceOnline = _networkStateService.IsSecondaryInterfaceOnline;
    }

    private void UpdateSelectedInterfaces()
    {
        SelectedPrimaryInterface = new ObservableNetworkInterface(_networkStateService.PrimaryInterface);
        SelectedSecondaryInterface = new ObservableNetworkInterface(_networkStateService.SecondaryInterface);
    }

    private void UpdateInterfaces()
    {
        var newInterfaces = new ObservableCollection<ObservableNetworkInterface>();
        foreach (var networkInterface in _networkInterfaceService.AvailableInterfaces)
        {
            // An interface is offered if it is the NotSelected entry, is one of the current
            // selections, or is enabled. This keeps a disabled interface that is already selected
            // visible.
            if (NetworkInterface.NotSelected.Equals(networkInterface) ||
                networkInterface.Equals(SelectedPrimaryInterface?.CoreInterface) ||
                networkInterface.Equals(SelectedSecondaryInterface?.CoreInterface) ||
                networkInterface.IsEnabled)
            {
                newInterfaces.Add(new ObservableNetworkInterface(networkInterface));
            }
        }

        // Assigning a new collection instead of mutating the old one fires OnInterfacesChanged,
        // which refilters both available lists.
        Interfaces = newInterfaces;
    }

    /// <summary>
    /// Updates the available primary interfaces.
    /// </summary>
    private void UpdateAvailablePrimaryInterfaces()
    {
        FilterAvailableInterfaces(AvailablePrimaryInterfaces, SelectedSecondaryInterface);
    }

    /// <summary>
    /// Updates the available secondary interfaces.
    /// </summary>
    private void UpdateAvailableSecondaryInterfaces()
    {
        FilterAvailableInterfaces(AvailableSecondaryInterfaces, SelectedPrimaryInterface);
    }

    /// <summary>
    /// Updates the available interface list based on the main list in according
    /// to the excluded interface.
    /// </summary>
    /// <param name="availableInterfaces"></param>
    /// <param name="selectedInterface"></param>
    private void FilterAvailableInterfaces(ObservableCollection<ObservableNetworkInterface> availableInterfaces, ObservableNetworkInterface? selectedInterface)
    {
        // Add all interfaces to the available list
        foreach (var ni in Interfaces)
        {
            // Inserts before the first item that compares greater, keeping the list ordered.
            // Example: with [A, C] and B missing, C is found at index 1, so B is inserted there,
            // giving [A, B, C]; if no item is greater, ni goes to the end.
            if (!availableInterfaces.Contains(ni))
            {
                var nextInterface = availableInterfaces.FirstOrDefault(i => i.CompareTo(ni) > 0);
                if (nextInterface == null)
                {
                    availableInterfaces.Add(ni);
                }

                else
                {
                    availableInterfaces.Insert(availableInterfaces.IndexOf(nextInterface), ni);
                }

            }
        }

        // Remove interfaces that are not in the main list
        for (var i = availableInterfaces.Count - 1; i >= 0; i--)
        {
            if (!Interfaces.Contains(availableInterfaces[i]))
            {
                availableInterfaces.RemoveAt(i);
            }
        }

        // Remove the excluded interface from the available list
        var excludedInterface = Interfaces.FirstOrDefault(i => i.Id == selectedInterface?.Id); // Find equal to actual primary or the actual secondary because the secondary can be none
        // NotSelected is never removed, so both lists can offer "none" even when the other side
        // also has none selected.
        if (excludedInterface != null && 
            excludedInterface.CoreInterface != NetworkInterface.NotSelected)
        {
            availableInterfaces.Remove(excludedInterface);
        }
    }

    /// <summary>
    /// Runs whenever Interfaces is replaced, so both lists follow the new master list.
    /// </summary>
    partial void OnInterfacesChanged(ObservableCollection<ObservableNetworkInterface> value)
    {
        UpdateAvailablePrimaryInterfaces();
        UpdateAvailableSecondaryInterfaces();
    }

    /// <summary>
    /// A new primary selection changes what the secondary list must exclude.
    /// </summary>
    partial void OnSelectedPrimaryInterfaceChanged(ObservableNetworkInterface value)
    {
        UpdateAvailableSecondaryInterfaces();
    }

    /// <summary>
    /// A new secondary selection changes what the primary list must exclude.
    /// </summary>
    partial void OnSelectedSecondaryInterfaceChanged(ObservableNetworkInterface value)
    {
        UpdateAvailablePrimaryInterfaces();
    }

    [RelayCommand]
    private void Confirm()
    {
        // Save newly configured network interfaces
        _networkStateService.SetNetworkInterfaces(SelectedPrimaryInterface.CoreInterface, SelectedSecondaryInterface.CoreInterface);
        // Result stays null until Confirm or Cancel runs. It is set before closing, so the caller
        // can read it once the dialog has closed.
        Result = true;
        _dialogService.CloseDialog();
    }

    [RelayCommand]
    private void Cancel()
    {
        // Nothing is written to the network state service, so the earlier interface choice remains
        // in place.
        Result = false;
        _dialogService.CloseDialog();
    }
}
