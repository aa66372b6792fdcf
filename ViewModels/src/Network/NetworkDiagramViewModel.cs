/*
 * Drives the network diagram. It picks the primary or the secondary device map from the diagram
 * service, has the layout service arrange it, and publishes the result as LayoutDefinition. A new
 * layout is built when the service reports a change to the map on display, or when
 * DisplaySecondaryInterface changes. Two commands act on a DiagramEntity passed as the parameter:
 * one confirms the error type selected in the diagram service, and one identifies the entity with
 * error dialogs and an analytics report.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Communication.Exceptions;
using Model.Analytics;
using Model.Counters;
using ViewModels.DialogsAndWindows;
using ViewModels.Network.Diagram;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.Network;

public partial class NetworkDiagramViewModel : ObservableObject, INetworkDiagramViewModel
{
    private readonly INetworkDiagramService _diagramService;
    private readonly IErrorCountersService _errorCountersService;
    private readonly INetworkDiagramLayoutService _layoutService;
    private readonly ITorvimexDialogService _torvimexDialogService;
    private readonly IDispatcherService _dispatcherService;
    private readonly IAnalyticsService _analyticsService;

    [ObservableProperty]
    private DiagramLayoutInfo _layoutDefinition;

    [ObservableProperty]
    private double _diagramHeight;

    [ObservableProperty]
    private bool _displaySecondaryInterface;

    public NetworkDiagramViewModel(
        INetworkDiagramService diagramService,
        IErrorCountersService errorCountersService,
        INetworkDiagramLayoutService layoutService,
        ITorvimexDialogService torvimexDialogService,
        IDispatcherService dispatcherService,
        IAnalyticsService analyticsService
    )
    {
        _diagramService = diagramService;
        _errorCountersService = errorCountersService;
        _layoutService = layoutService;
        _torvimexDialogService = torvimexDialogService;
        _dispatcherService = dispatcherService;
        _analyticsService = analyticsService;

        // A change to the map that is not displayed is ignored, and other property names do
        // nothing, so the layout always follows the chosen interface.
        diagramService.PropertyChanged += (s, e) =>
        {
            if (!DisplaySecondaryInterface && e.PropertyName == nameof(INetworkDiagramService.PrimaryDiagramDevices))
            {
                UpdateBoxes(false);
            }
            else if (DisplaySecondaryInterface && e.PropertyName == nameof(INetworkDiagramService.SecondaryDiagramDevices))
            {
                UpdateBoxes(true);
            }
        };
    }

    public void UpdateBoxes(bool useSecondary)
    {
        // The map is read and the layout assigned inside the queued action, so both happen on the
        // UI thread whichever thread calls this.
        _dispatcherService.EnqueueOnUiThread(() =>
        {
            var devices = useSecondary
                ? _diagramService.SecondaryDiagramDevices
                : _diagramService.PrimaryDiagramDevices;
            // Arranges a list snapshot of the map's values with default DiagramDimensions, and the
            // assignment notifies the bound view.
            LayoutDefinition = _layoutService.Arrange(devices.Values.ToList(), new DiagramDimensions());
        });
    }

    public string Title => nameof(NetworkDiagramViewModel);

    [RelayCommand]
    private void ConfirmError(object? args)
    {
        var selectedErrorType = _diagramService.SelectedErrorType;

        // Nothing happens when no error type is selected or the parameter is not a DiagramEntity.
        if (args is DiagramEntity diagramEntity && selectedErrorType is not null)
        {
            _errorCountersService.ConfirmError(diagramEntity.EntityId, selectedErrorType.Value);
        }
    }

    [RelayCommand]
    private async Task Identify(object? args)
    {
        if (args is not DiagramEntity entity)
        {
            return;
        }

        // A communication error is shown in a dialog; any other exception leaves the command
        // without reporting analytics.
        try
        {
            await entity.Identify();
        }
        catch (EntityLockedException)
        {
            await _torvimexDialogService.ShowDialog<IEntityLockedDialogViewModel>();
        }
        catch (CommunicationException ex)
        {
            await _torvimexDialogService.ShowDialog(
                new ExceptionDialogViewModel(ex, _torvimexDialogService));
        }

        // Reached both after a successful identify and after an error dialog closes.
        _analyticsService.ReportIdentify(ApplicationPlace.NetworkConfiguration);
    }

    /// <summary>
    /// Builds the layout from the newly chosen map at once, without waiting for a service
    /// notification.
    /// </summary>
    partial void OnDisplaySecondaryInterfaceChanged(bool value)
    {
        UpdateBoxes(value);
    }
}
