/*
 * Drives a dialog that matches devices from a saved network file to devices on the live network,
 * then submits the saved state with that mapping. SetData builds the origin list of saved devices
 * and the target list of their online or offline counterparts plus other online devices, then
 * sorts, auto-matches and recounts. Drag connections, removals and clears change Mappings, and
 * UpdateCounters runs after each change so counters and Apply availability stay current.
 * Controller and pending-operation events are subscribed in SetData and released in Close, and
 * Apply sends the file bytes with a target-to-saved Id map.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Communication.Exceptions;
using Model;
using Model.Analytics;
using Model.Controller;
using Model.Import;
using Model.Utils;
using ViewModels.CommandArgs;
using ViewModels.Import;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.DialogsAndWindows;

/// <summary>
/// View model for ImportDialog
/// </summary>
public partial class ImportDialogViewModel : ObservableObject, IImportDialogViewModel {
    private readonly IImportDialogService _dialogService;
    private readonly IDispatcherService _dispatcherService;
    private readonly IControllerService _controllerService;
    private readonly ITorvimexDialogService _torvimexDialogService;
    private readonly IAnalyticsService _analyticsService;
    private readonly IPendingOperationService _pendingOperationService;
    /// <summary>
    /// Assigned in SetData and read by Apply for its Path, so SetData must run before Apply.
    /// </summary>
    private DeviceImportData _deviceImportData;


    /// <summary>
    /// Mirrors the pending-operation service; a change re-raises CanApply and re-evaluates
    /// ApplyCommand.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanApply))]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    private bool _isPendingOperation;

    [ObservableProperty]
    private bool _isDragging;

    /// <summary>
    /// Mappings raises nothing for CanApply itself, so this count, set in UpdateCounters after
    /// every mapping change, re-raises CanApply and ApplyCommand.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanApply))]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    private int _currentMatchesCount;

    [ObservableProperty]
    private int _maxMatchesCount;

    /// <summary>
    /// Number of origin devices whose IsError is set, recomputed in UpdateCounters.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanApply))]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    private int _issuesCount;

    [ObservableProperty]
    private bool _hasAllMatches;

    [ObservableProperty]
    private bool _hasNoErrors;

    [ObservableProperty]
    private bool _isOfflineTalkersWarning;

    [ObservableProperty]
    private ObservableCollection<SavedDevice> _originItems = new ObservableCollection<SavedDevice>();

    [ObservableProperty]
    private ObservableCollection<TargetDevice> _targetItems = new ObservableCollection<TargetDevice>();

    /// <summary>
    ///  Connections collection
    /// </summary>
    public ObservableCollection<ImportConnection> Mappings { get; set; } = new ObservableCollection<ImportConnection>();

    /// <summary>
    /// Create new instance of <see cref="ImportDialogViewModel"/>
    /// </summary>
    public ImportDialogViewModel(IImportDialogService dialogService, IDispatcherService dispatcherService,
        IControllerService controllerService, ITorvimexDialogService torvimexDialogService,
        IAnalyticsService analyticsService, IPendingOperationService pendingOperationService) {
        _dialogService = dialogService;
        _dispatcherService = dispatcherService;
        _controllerService = controllerService;
        _torvimexDialogService = torvimexDialogService;
        _analyticsService = analyticsService;
        _pendingOperationService = pendingOperationService;
    }

    /// <summary>
    /// Detaches first so a repeated SetData does not attach the handlers twice, and reads
    /// IsProcessing directly so the flag is correct before any event arrives.
    /// </summary>
    private void Subscribe() {
        Unsubscribe();

        _controllerService.DeviceCollectionChanged += HandleDeviceCollectionChanged;
        _pendingOperationService.IsProcessingChanged += HandleIsProcessingChanged;
        IsPendingOperation = _pendingOperationService.IsProcessing;
    }

    /// <summary>
    /// Controller events are marshalled to the UI thread before touching the collections. Only
    /// AddedDevices are read: a known target is switched online and an unknown one is appended,
    /// skipping NonMilan devices. The lists are then re-sorted and recounted.
    /// </summary>
    private void HandleDeviceCollectionChanged(object? sender, DeviceCollectionChangedEventArgs e) {
        _dispatcherService.EnqueueOnUiThread(() => {
            foreach (var addedDevice in e.AddedDevices) {
                if (addedDevice.MilanCompliance != MilanCompliance.NonMilan) {
                    var device = TargetItems.FirstOrDefault(i => i.Id == addedDevice.EntityId);
                    if (device != null) {
                        device.SetOnline(addedDevice);
                    }
                    else {
                        TargetItems.Add(new TargetDevice(addedDevice));
                    }
                }
            }

            SortCollections();
            UpdateCounters();
        });
    }

    private void HandleIsProcessingChanged(object? sender, bool e) {
        _dispatcherService.EnqueueOnUiThread(() => {
            IsPendingOperation = e;
        });
    }


    private void Unsubscribe() {
        _controllerService.DeviceCollectionChanged -= HandleDeviceCollectionChanged;
        _pendingOperationService.IsProcessingChanged -= HandleIsProcessingChanged;
    }

    /// <inheritdoc />
    public Func<Object, Object, bool> Predicate => (origin, target) => {
        // Allows a drop only onto an online target with the same EntityModelId that has no
        // connection yet; any target that is not a TargetDevice is refused.
        if (target is TargetDevice targetDevice) {
            return targetDevice.IsOnline && (origin as SavedDevice).EntityModelId == targetDevice.EntityModelId &&
                   !targetDevice.HasConnection;
        }

        return false;
    };

    /// <inheritdoc />
    public bool CanApply => Mappings.Any() && !Mappings.Any(m => m.TargetDevice.IsError) && !IsPendingOperation;

    /// <inheritdoc />
    public void SetData(DeviceImportData data) {
        _deviceImportData = data;
        List<SavedDevice> originItems = new List<SavedDevice>();
        var targetItems = new List<TargetDevice>();
        // Subscribing before the lists are built means a device added meanwhile is handled once
        // the UI queue runs.
        Subscribe();

        // Create origin list with devices having Counterpart field based on their online status
        // Counterparts also contain in targetItems (see the next foreach loop)
        foreach (var device in data.Devices.Where(d => d.IsMilanCompilant)) {
            // Only Milan-compliant saved devices become origin items.
            var savedDevice = new SavedDevice(device.Id) {
                Name = device.Name,
                EntityModelId = device.EntityModelId,
                Type = device.Model,
                Vendor = device.Vendor,
                MacAddress = new MacAddress(device.MacAddress),
                IsRedundant = device.IsRedundant,
                BoundTalkersId = device.BoundTalkersId
            };

            originItems.Add(savedDevice);

            // Create target list with offline devices from saved network and online devices from MILAN network          
            var onlineDevice = _controllerService.GetDevice(device.Id, true);
            // The counterpart is built from the live device with the same Id when the controller
            // returns one, otherwise as an offline placeholder.
            targetItems.Add(onlineDevice != null ? savedDevice.CreateOnlineCounterpart(onlineDevice) : savedDevice.CreateOfflineCounterpart());
        }
        
        // Online devices whose EntityId matches no counterpart are appended as plain targets with
        // no saved counterpart.
        targetItems.AddRange(_controllerService.GetDevices(true)
            .Where(d => !targetItems.Exists(t => t.Id == d.EntityId)).Select(d => new TargetDevice(d)));
        
        // Must be lists not collections to avoid PassiveMapControl OnActualNodesChanged
        // that initiates unnecessary redraw of all devices each time the new one is added
        OriginItems = new ObservableCollection<SavedDevice>(originItems);
        // Both collections are replaced whole rather than filled item by item.
        TargetItems = new ObservableCollection<TargetDevice>(targetItems);
        SortCollections();
        // Sorting precedes auto-matching, which walks OriginItems in sorted order; counters come
        // last so they reflect the new mappings.
        AutoMatchCore();
        UpdateCounters();
    }

    /// <inheritdoc />
    public void SortCollections() {
        // Sort origin items first by offline devices, then by name and then by Id
        // To sort numbers in names right sorting comparer is used
        OriginItems = new ObservableCollection<SavedDevice>(OriginItems
            .OrderBy(s => (s.Counterpart as TargetDevice)?.IsOnline != true)
            .ThenBy(s => s.Name, Comparers.NaturalSortComparer)
            .ThenBy(s => s.Id)
            .OrderBy(s => (s.Counterpart as TargetDevice)?.IsOnline != true &&
                          (s.Counterpart as TargetDevice)?.HasConnection != true).ToList());
        // Sort target items first by online devices, then by name and then by Id
        // To sort numbers in names right sorting comparer is used
        TargetItems = new ObservableCollection<TargetDevice>(TargetItems
            .OrderBy(t => ((t.Counterpart as SavedDevice) is { } sd) ? OriginItems.IndexOf(sd) : int.MaxValue)
            .ThenBy(t => t.Name, Comparers.NaturalSortComparer)
            .ThenBy(t => t.Id).ToList());
    }

    /// <summary>
    /// Only a submitted drag adds a connection, and only from a SavedDevice to a TargetDevice;
    /// IsDragging is reset on every submission, even one with other item types.
    /// </summary>
    [RelayCommand]
    private void HandleDraw(ImportConnectionEstablishedCommandArgs args) {
        if (args.ActionType == TorvimexMapInputActionType.DragSubmited) {
            if (args.SourceItem is SavedDevice sourceItem && args.TargetItem is TargetDevice targetDevice) {
                Mappings.Add(new ImportConnection(sourceItem, targetDevice));
                UpdateCounters();
            }

            IsDragging = false;
        }
    }

    [RelayCommand]
    private void Remove(TargetDevice item) {
        // Ignored while a drag is in progress.
        if (!IsDragging) {
            // Copied to a list because Mappings is modified inside the loop; every connection to
            // the item is removed and severed.
            var connections = Mappings.Where(m => m.TargetDevice.Equals(item)).ToList();
            foreach (var connection in connections) {
                Mappings.Remove(connection);
                connection.SeverConnection();
            }

            UpdateCounters();
        }
    }

    [RelayCommand]
    private async Task Identify(TargetDevice targetDevice) {
        // Communication failures are shown in an error dialog; analytics is reported in the
        // finally block whether or not identification succeeded.
        try {
            await targetDevice.Identify();
        }
        catch (CommunicationException e) {
            await _torvimexDialogService.ShowDialog(new ExceptionDialogViewModel(e, _torvimexDialogService, false));
        }
        finally {
            _analyticsService.ReportIdentify(ApplicationPlace.Import);
        }
    }

    [RelayCommand]
    private void AutoMatch() {
        AutoMatchCore();
    }

    [RelayCommand]
    private void ClearMatches() {
        // Each connection is severed before the collection is emptied.
        foreach (var mapping in Mappings) {
            mapping.SeverConnection();
        }

        Mappings.Clear();
        UpdateCounters();
    }

    [RelayCommand(CanExecute = nameof(CanApply))]
    private async Task Apply() {
        // Matches are split by whether the saved and target Ids are equal: three mappings of which
        // two share Ids give 2 by Id and 1 by name only.
        _analyticsService.ReportImport(new ImportAnalyticsData(SavedTotal: OriginItems.Count,
            TargetTotal: TargetItems.Count(t => !t.IsOnline),
            ExpectedTotal: TargetItems.Count(t => t.Counterpart==null),
            MatchesByIdTotal: Mappings.Count(m => m.TargetDevice.Id == m.SavedDevice.Id),
            MatchesByNameOnlyTotal: Mappings.Count(m => m.TargetDevice.Id != m.SavedDevice.Id)));
        // The file is read outside the try, so an I/O error is not caught by the communication
        // handler below.
        var data = await File.ReadAllBytesAsync(_deviceImportData.Path);
        try {
            // Keyed by target Id, so ToDictionary throws if two mappings share a target device.
            await _controllerService.SubmitLoadNetworkState(data, Mappings.ToDictionary(
                m => m.TargetDevice.Id,
                m => m.SavedDevice.Id));
            // The dialog closes only after a successful submit; on a communication error it stays
            // open with the error shown.
            Close();
        }
        catch (CommunicationException e) {
            await _torvimexDialogService.ShowDialog(new ExceptionDialogViewModel(e, _torvimexDialogService, false));
        }
    }

    [RelayCommand]
    private void Close() {
        // Releases the event handlers attached in Subscribe.
        _dialogService.CloseDialog();
        Unsubscribe();
    }

    private void AutoMatchCore() {
        // Existing matches are cleared first, so repeated auto-matching does not duplicate
        // connections.
        ClearMatches();
        foreach (var savedDevice in OriginItems) {
            TargetDevice? targetDevice;
            // A saved device's counterpart is preferred; otherwise a target with the same Id is
            // looked up.
            if (savedDevice.Counterpart is TargetDevice originCounterpart)
                targetDevice = originCounterpart;
            else
                targetDevice = TargetItems.FirstOrDefault(t => t.Id == savedDevice.Id);
            // Only online targets are matched, so offline counterparts stay unmapped.
            if (targetDevice is { IsOnline: true }) {
                Mappings.Add(new ImportConnection(savedDevice, targetDevice));
            }
        }

        UpdateCounters();
    }

    private void UpdateCounters() {
        // With 5 origin devices and 3 mappings, HasAllMatches is false and the view shows 3 of 5.
        MaxMatchesCount = OriginItems.Count;
        CurrentMatchesCount = Mappings.Count;
        IssuesCount = OriginItems.Count(i => i.IsError);
        HasAllMatches = CurrentMatchesCount == MaxMatchesCount;
        HasNoErrors = IssuesCount == 0;

        // Gathers the bound talker Ids of all mapped saved devices, skipping 0. The warning is
        // raised if any such talker is neither online on the target network nor itself mapped:
        // talker 7, offline and unmapped, sets it; mapping talker 7 clears it.
        IsOfflineTalkersWarning = Mappings.SelectMany(m => m.SavedDevice.BoundTalkersId).ToHashSet()
            .Any(entityId => entityId != 0 &&
                             TargetItems.FirstOrDefault(i => i.Id == entityId)?.IsOnline != true && //not on target network,
                             Mappings.FirstOrDefault(m => m.SavedDevice.Id ==
                                                          entityId) == null); // not mapped to a target device
    }
}
