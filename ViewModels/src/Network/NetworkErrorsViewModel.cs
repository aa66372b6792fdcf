/*
 * Lists the network error types with localized names and current affected-device counts, and keeps
 * each count in step with the counters service. Choosing a row passes its error type to the
 * diagram service and sets a localized description. ToggleView raises ViewToggled for the parent
 * status view.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Model.Counters;
using ViewModels.Services.Interfaces;

namespace ViewModels.Network;

public partial class NetworkErrorsViewModel : ObservableObject, INetworkErrorsViewModel
{
    private readonly IErrorCountersService _countersService;
    private readonly ILocalizationService _localizationService;
    private readonly INetworkDiagramService _networkDiagramService;

    [ObservableProperty]
    private NetworkErrorItem? _selectedError;

    [ObservableProperty]
    private string? _currentErrorDescription;

    public NetworkErrorsViewModel(
        IErrorCountersService countersService,
        INetworkDiagramService networkDiagramService,
        ILocalizationService localizationService
    )
    {
        _countersService = countersService;
        _localizationService = localizationService;
        _networkDiagramService = networkDiagramService;

        // Runs after the services are stored, because InitializeErrors reads both the counters and
        // the localization service.
        Errors = InitializeErrors();

        // Subscribed only once Errors exists, so ErrorReceived always has a list to search.
        countersService.ErrorForEntityChanged += ErrorReceived;
    }

    public event EventHandler? ViewToggled;

    public ObservableCollection<NetworkErrorItem> Errors { get; }

    [RelayCommand]
    private void ToggleView()
    {
        ViewToggled?.Invoke(this, EventArgs.Empty);
    }

    private ObservableCollection<NetworkErrorItem> InitializeErrors()
    {
        var list = new List<NetworkErrorItem>();

        // Adds one row per ErrorType value in enum order, except InsufficientBandwidthResources,
        // which never gets a row.
        foreach (var errorType in (ErrorType[])Enum.GetValues(typeof(ErrorType)))
        {
            if (errorType != ErrorType.InsufficientBandwidthResources)
            {
                list.Add(new NetworkErrorItem(errorType, ResolveErrorTypeName(errorType),
                    _countersService.GetNumberOfEntitiesWithError(errorType)));
            }
        }

        return new ObservableCollection<NetworkErrorItem>(list);
    }

    private string ResolveErrorTypeName(ErrorType errorType)
        => _localizationService.ResolveNetworkErrorNameLocalization(errorType);

    private string ResolveErrorDescription(ErrorType errorType)
        => _localizationService.ResolveNetworkErrorDescriptionLocalization(errorType);

    private void ErrorReceived(object? sender, ErrorForEntityChangedEventArgs e)
    {
        // The count is re-read from the service instead of being adjusted by one, and an excluded
        // error type finds no row and is ignored.
        var item = Errors.FirstOrDefault(item => item.ErrorType == e.ErrorType);
        if (item != null)
        {
            item.AffectedDevicesCount = _countersService.GetNumberOfEntitiesWithError(e.ErrorType);
        }
    }

    partial void OnSelectedErrorChanged(NetworkErrorItem? value)
    {
        // A null selection clears both the diagram's selected error type, so ConfirmError then
        // does nothing, and the description.
        _networkDiagramService.SelectedErrorType = value?.ErrorType;
        CurrentErrorDescription = value is not null ? ResolveErrorDescription(value.ErrorType) : null;
    }
}
