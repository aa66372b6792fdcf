/*
 * Backs the devices tab: it mirrors the controller's devices into an observable Devices list,
 * keeps a sorted list of offered sampling rates, and turns UI commands into device operations. Add
 * and remove events from the controller service are replayed on the UI thread, where Devices,
 * AvailableSamplingRates and the non-compliance flag are updated together. Most commands check
 * their argument type, ask for confirmation through the dialog service when a change is
 * disruptive, then await the device call. EntityLockedException or CommunicationException is
 * turned into a dialog. The selected sampling rate is written before its confirmations run and
 * restored if either is declined.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Communication.Exceptions;
using Model;
using Model.Analytics;
using Model.Controller;
using Model.MessageCenter;
using Model.SamplingRate;
using ViewModels.CommandArgs;
using ViewModels.CommonObservables;
using ViewModels.DialogsAndWindows;
using ViewModels.Services;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.Devices;

public partial class DevicesMainTabViewModel : ObservableObject, IDevicesMainTabViewModel
{
    private readonly IControllerService _controllerService;
    private readonly IDispatcherService _dispatcherService;
    private readonly ITorvimexDialogService _torvimexDialogService;
    private readonly ISamplingRateService _samplingRateService;
    private readonly ILocalizationService _localizationService;
    private readonly IAnalyticsService _analyticsService;
    private readonly IFilePickerDialogService _filePickerDialogService;
    private readonly IFirmwareUpgradeDialogService _firmwareUpgradeDialogService;

    /// <summary>
    /// The toolkit generates SelectedSamplingRate and IsAnyDeviceNotCompliant from these fields,
    /// with change notification.
    /// </summary>
    [ObservableProperty] private Freq _selectedSamplingRate;

    [ObservableProperty] private bool _isAnyDeviceNotCompliant;

    public DevicesMainTabViewModel(IControllerService controllerService, IDispatcherService dispatcherService,
        ITorvimexDialogService torvimexDialogService, IMessageCenterService messageCenterService,
        ISamplingRateService samplingRateService, ILocalizationService localizationService,
        IFilePickerDialogService filePickerDialogService,
        IFirmwareUpgradeDialogService firmwareUpgradeDialogService, IAnalyticsService analyticsService)
    {
        // _tabNameKey is already set here, since field initializers run before the constructor
        // body.
        TabName = localizationService.RetriveLocalizedRawString(_tabNameKey);
        _controllerService = controllerService;
        _dispatcherService = dispatcherService;
        _torvimexDialogService = torvimexDialogService;
        _samplingRateService = samplingRateService;
        // Writing the backing field directly raises no change notification during construction.
        _selectedSamplingRate = _samplingRateService.GeneralSamplingRate;
        _localizationService = localizationService;
        _analyticsService = analyticsService;
        _filePickerDialogService = filePickerDialogService;
        _firmwareUpgradeDialogService = firmwareUpgradeDialogService;
        _ = new MasterClockService(Devices, messageCenterService, _dispatcherService);
        // The SortedSet removes a duplicate and orders the rates, so a general rate of 48 kHz
        // yields two entries, not three.
        var frequencies = new SortedSet<Freq>
            { Freq.From48kHz, Freq.From96kHz, _selectedSamplingRate };
        AvailableSamplingRates = new ObservableCollection<Freq>(frequencies);
        // The handler doesn't wait for the dispatched update. Every change to Devices and
        // AvailableSamplingRates happens inside that UI-thread callback.
        _controllerService.DeviceCollectionChanged += (s, e) =>
        {
            _ = _dispatcherService.RunOnUiThreadAsync(() =>
            {
                foreach (var removedDevice in e.RemovedDevices)
                    Devices.Remove(new ObservableDevice(removedDevice));
                foreach (var addedDevice in e.AddedDevices)
                {
                    var observableDevice = new ObservableDevice(addedDevice, samplingRateService);
                    Devices.Add(observableDevice);
                    UpdateAvailableSamplingRates(observableDevice);
                }

                // This is recomputed after every batch, removals included, against the currently
                // selected rate.
                IsAnyDeviceNotCompliant = ResolveNonCompliantDevices(_selectedSamplingRate).Any();
            });
        };
    }

    public string TabName { get; }
    private readonly string _tabNameKey = "MainTabItem_Devices";

    public ObservableCollection<ObservableDevice> Devices { get; } = new();
    public ObservableCollection<Freq> AvailableSamplingRates { get; }

    /// <summary>
    /// A device counts only if it is not Milan compliant and also reports Error for the target
    /// rate. The list is a snapshot, so it stays valid after SelectedSamplingRate changes.
    /// </summary>
    private IList<ObservableDevice> ResolveNonCompliantDevices(Freq value)
    {
        return Devices
            .Where(d => d.MilanCompliance != MilanCompliance.Compliant)
            .Where(d => d.CheckSamplingRateStateForTargetFreqency(value) == DeviceSamplingRateState.Error).ToList();
    }

    /// <summary>
    /// Adds the rates that the new device supports, that are known to Freq and that are not yet
    /// offered, keeping the list ascending. Example: offered [48k, 96k] and new [44.1k, 192k];
    /// 44.1k goes in at index 0, then the scan resumes at 1 and 192k goes in at 3.
    /// </summary>
    private void UpdateAvailableSamplingRates(ObservableDevice newDevice)
    {
        // Intersect and Except keep the order of SupportedSamplingRates. Because the scan below
        // resumes where it left off, that order must be ascending for the list to stay sorted.
        var diff = newDevice.SupportedSamplingRates.Intersect(Freq.SupportedFrequencies)
            .Except(AvailableSamplingRates).ToArray();
        if (!diff.Any()) return;
        var index = 0;
        foreach (var freq in diff)
        {
            // The loop has an empty body. It only advances index past the smaller rates.
            for (; index < AvailableSamplingRates.Count && AvailableSamplingRates[index] < freq; index++) ;
            // The post-increment starts the next search just after the rate inserted here.
            AvailableSamplingRates.Insert(index++, freq);
        }
    }

    /// <summary>
    /// Does nothing when the name is null or unchanged. A lock failure gets its own dialog and
    /// other communication failures show the exception.
    /// </summary>
    [RelayCommand]
    private async Task ChangeDeviceName(NameChangedCommandArgs args)
    {
        if (args.DataContext is ObservableDevice device && args.NewName is not null &&
            !args.NewName.Equals(device.Name))
            try
            {
                await device.ChangeName(args.NewName);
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
    }

    [RelayCommand]
    private async Task ConfigurationChanged(object? args)
    {
        // Only a configuration that is not already selected triggers the confirmation.
        if (args is DeviceConfigurationChangedCommandArgs configChanged && configChanged.Configuration is not null
                                                                        && !configChanged.Configuration.IsSelected)
        {
            var needToApplyConfig = await _torvimexDialogService.ShowDialog(
                new ConfirmationDialogViewModel(_torvimexDialogService, _localizationService));
            try
            {
                // A false or null dialog result skips applying the configuration.
                if (needToApplyConfig is bool boolValue && boolValue)
                    await configChanged.Device.SetConfiguration(configChanged.Configuration);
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
            finally
            {
                // This always runs, so after a cancel or a failure the UI selection snaps back to
                // whichever configuration the device marks as selected. First throws if none is
                // marked.
                _dispatcherService.EnqueueOnUiThread(() =>
                    configChanged.Device.SelectedConfiguration =
                        configChanged.Device.Configurations.First(c => c.IsSelected));
            }
        }
    }

    /// <summary>
    /// Returns true without a dialog only when the device is already global leader. It returns
    /// false when the argument is not a device, the device cannot be a clock source, the dialog is
    /// declined or communication fails.
    /// </summary>
    [RelayCommand]
    private async Task<bool> SelectClockDomainLeader(object? args)
    {
        if (args is ObservableDevice device)
        {
            if (!device.CanBeAClockSource || device.ClockDomainState.LeaderState == ClockDomainLeaderState.IsGlobalLeader)
                return device.ClockDomainState.LeaderState == ClockDomainLeaderState.IsGlobalLeader;

            try
            {
                var dialogVM = new ConfirmationDialogViewModel(_torvimexDialogService, _localizationService)
                {
                    Title = _localizationService.RetriveLocalizedRawString("DeviceTab_ChangeMediaClockDialog_Title"),
                    Content = _localizationService.ResolveLocalization("DeviceTab_ChangeMediaClockDialog_Content",
                        device.Name),
                };
                // The value returned by ShowDialog is ignored and the result is read from the view
                // model instead.
                await _torvimexDialogService.ShowDialog(dialogVM);
                var result = dialogVM.Result;
                if (result is bool resultBool && resultBool)
                {
                    await device.SelectAsClockDomainLeader();

                    // Only internal and media-clock-stream sources of the default domain are
                    // counted. A missing domain gives an empty set.
                    var clockSources = device.DefaultClockDomain?.ClockSources
                                           .Where(cs => cs.Type is ClockSourceType.Internal or ClockSourceType.MediaClockStream) ??
                                       [];
                    // After the switch, OneOfALeader or CanBeALeader returns true only with at
                    // least two such sources, so a single internal source gives false.
                    // CannotBeALeader gives false and every other state gives true.
                    return device.ClockDomainState.LeaderState switch
                    {
                        ClockDomainLeaderState.IsOneOfALeader or ClockDomainLeaderState.CanBeALeader => clockSources
                            .Count() > 1,
                        ClockDomainLeaderState.CannotBeALeader => false,
                        _ => true
                    };
                }
            }
            catch (CommunicationException ex)
            {
                // Analytics records the failure before the error dialog is shown.
                _analyticsService.ReportSelectClockDomainLeaderFailed();
                await _torvimexDialogService.ShowDialog(
                    new ExceptionDialogViewModel(ex, _torvimexDialogService));
            }
        }

        return false;
    }

    [RelayCommand]
    private async Task Identify(object? args)
    {
        if (args is ObservableDevice device)
        {
            try
            {
                await device.CoreDevice.Identify();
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

            // Identify is reported after either of the caught exceptions as well as on success.
            _analyticsService.ReportIdentify(ApplicationPlace.DeviceTab);
        }
    }

    [RelayCommand]
    private async Task SelectClockSource(object? args)
    {
        if (args is SelectClockSourceCommandArgs selectClockSourceCommand)
            try
            {
                await selectClockSourceCommand.Device.SelectClockSource(selectClockSourceCommand.ClockSource);
            }
            catch (CommunicationException ex)
            {
                await _torvimexDialogService.ShowDialog(
                    new ExceptionDialogViewModel(ex, _torvimexDialogService));
            }
    }

    /// <summary>
    /// The rate is set before the dialogs run. Either warning that is declined restores oldValue
    /// and returns.
    /// </summary>
    [RelayCommand]
    private async Task SamplingRateChanged(Freq newValue)
    {
        var oldValue = SelectedSamplingRate;
        // This is computed against newValue before SelectedSamplingRate changes.
        var notCompliantDevices = ResolveNonCompliantDevices(newValue);

        SelectedSamplingRate = newValue;
        if (_samplingRateService.ResolveInterruptedDevices(Devices.Select(d => d.CoreDevice), newValue).Any())
        {
            var dialogVM = new SamplingRateChangeWarningDialogViewModel(_torvimexDialogService, _localizationService);
            var result = await _torvimexDialogService.ShowDialog(dialogVM);
            // "is not true" treats both false and a null result, such as a closed dialog, as
            // declined.
            if (result is not true)
            {
                SelectedSamplingRate = oldValue;
                return;
            }
        }

        if (notCompliantDevices.Any())
        {
            var dialogVM = new SamplingRateNotCompliantDevicesDialogViewModel(_torvimexDialogService, _localizationService, notCompliantDevices, newValue);
            var result = await _torvimexDialogService.ShowDialog(dialogVM);
            if (result is not true)
            {
                SelectedSamplingRate = oldValue;
                return;
            }
        }

        // The flag changes only once both confirmations have passed.
        IsAnyDeviceNotCompliant = notCompliantDevices.Any();

        try
        {
            // If this throws, SelectedSamplingRate and the flag keep the new value. Only a dialog
            // is shown.
            await _samplingRateService.SetGeneralSamplingRate(newValue,
                Devices.Select(d => d.CoreDevice));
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
    }

    [RelayCommand]
    private async Task FirmwareUpgrade(object? args)
    {
        if (args is ObservableDevice observable)
        {
            // The attempt is reported before the picker opens, so cancelled picks are counted too.
            _analyticsService.ReportDeviceFirmwareUpgrade(FirmwareUpgradeAnalyticsEvent.Attempt);
            var filePath = await _filePickerDialogService.ShowOpenDialog(["*"]);
            // A null path means the picker was cancelled.
            if (filePath is not null)
            {
                // LocalPath gives an unescaped, platform-specific file path.
                var fileContents = await File.ReadAllBytesAsync(filePath.LocalPath);
                // The whole file is read before the size check. LongLength is never negative, so
                // the cast to ulong keeps its value.
                if ((ulong)fileContents.LongLength > observable.FirmwareUpgradeMaxLength)
                {
                    await _torvimexDialogService.ShowDialog(new InfoDialogViewModel(_torvimexDialogService,
                        _localizationService)
                    {
                        Title = "Error",
                        Content = "File size is to big"
                    });
                    return;
                }

                // The bytes already read are handed to the upgrade dialog together with the
                // device.
                await _firmwareUpgradeDialogService.ShowDialog(observable, fileContents);
            }
        }
    }
}
