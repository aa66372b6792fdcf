/*
 * Backs a debug window whose commands let a developer load and unload virtual devices, raise dummy
 * notifications, toggle debug logging and simulated pending operations, open settings and log
 * files, and reopen various dialogs and hints. The constructor subscribes to controller and
 * pending-operation events and marshals each update onto the UI thread, so the bound Devices
 * collection and SimulatePendingOperation flag follow service state. Log paths are resolved from
 * the live NLog configuration, and the previous log is found by creation time in that same folder.
 * Dialogs are shown with this window's tag as their parent.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Communication.Interfaces.MessageCenter;
using Model;
using Model.Controller;
using Model.MessageCenter;
using NLog;
using NLog.Config;
using NLog.Targets;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ViewModels.CommonObservables;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;
using Communication.Exceptions;

namespace ViewModels.DialogsAndWindows;

public partial class DebugWindowViewModel : ObservableObject, IDebugWindowViewModel
{
    private readonly IControllerService _controllerService;
    private readonly IFilePickerDialogService _filePickerDialogService;
    private readonly ITorvimexDialogService _torvimexDialogService;
    private readonly IMessageCenterService _messageCenterService;
    private readonly IRestoreDefaultSettingsService _restoreDefaultService;
    private readonly IPendingOperationService _pendingOperationService;
    private readonly IAppUpdateDialogService _appUpdateDialogService;
    private readonly IDifferentClockDomainsDialogService _differentClockDomainsDialogService;
    private readonly IMainWindowViewModel _mainWindowViewModel;
    private readonly ITeachingTipsService _teachingTipsService;
    private readonly ISurveyService _surveyService;
    /// <summary>
    /// Passed with every dialog and file picker shown here so they open over the debug window
    /// rather than the main one.
    /// </summary>
    private readonly string _parentWindowTag = "DebugWindow";

    /// <summary>
    /// Holds only virtual devices, because both event loops in the constructor filter on IsVirtual;
    /// real devices never appear here.
    /// </summary>
    public ObservableCollection<ObservableDevice> Devices { get; } = new();

    [ObservableProperty]
    private bool _debugLogsEnabled;

    [ObservableProperty]
    private bool _simulatePendingOperation;

    public DebugWindowViewModel(IControllerService controllerService, IFilePickerDialogService filePickerDialogService, IDispatcherService dispatcherService,
        ITorvimexDialogService dialogService, IMessageCenterService messageCenterService, IRestoreDefaultSettingsService restoreDefaultService,
        IPendingOperationService pendingOperationService, IAppUpdateDialogService appUpdateDialogService,
        IDifferentClockDomainsDialogService differentClockDomainsDialogService, MainWindowViewModel mainWindowViewModel, ITeachingTipsService teachingTipsService,
        ISurveyService surveyService)
    {
        _controllerService = controllerService;
        _filePickerDialogService = filePickerDialogService;
        _torvimexDialogService = dialogService;
        _messageCenterService = messageCenterService;
        _restoreDefaultService = restoreDefaultService;
        _pendingOperationService = pendingOperationService;
        _appUpdateDialogService = appUpdateDialogService;
        _differentClockDomainsDialogService = differentClockDomainsDialogService;
        _mainWindowViewModel = mainWindowViewModel;
        _teachingTipsService = teachingTipsService;
        this._surveyService = surveyService;

        // The event may fire off the UI thread, so changes to the bound collection are queued onto
        // it.
        _controllerService.DeviceCollectionChanged += (_, e) => dispatcherService.EnqueueOnUiThread(() =>
        {
            // Removal wraps the core device in a fresh ObservableDevice, so it removes an entry
            // only when that wrapper compares equal to the one added earlier.
            foreach (var virtualRemovedDevice in e.RemovedDevices.Where(d => d.IsVirtual)) Devices.Remove(new ObservableDevice(virtualRemovedDevice));
            foreach (var virtualAddedDevice in e.AddedDevices.Where(d => d.IsVirtual)) Devices.Add(new ObservableDevice(virtualAddedDevice));
        });

        pendingOperationService.IsProcessingChanged += (_, e) => dispatcherService.EnqueueOnUiThread(() =>
        {
            SimulatePendingOperation = e;
        });

        // Seeds the flag from current service state, since the event above only reports later
        // changes.
        SimulatePendingOperation = pendingOperationService.IsProcessing;
    }
    
    [RelayCommand]
    private Task IdentifyAll()
    {
        // Passing true to GetDevices is part of the query; Identify is started on each returned
        // device at once, and the task ends when all have finished.
        return Task.WhenAll(_controllerService.GetDevices(true).Select(d => d.Identify()));
    }

    [RelayCommand]
    private async Task LoadVirtualEntities(object? arg)
    {
        var fileExtensions = new[] { "mmns", "ans", "json" };

        // A string argument skips the picker, but that path still goes through the extension check
        // below.
        var path = arg as string ?? await OpenBrowseDialog(fileExtensions);

        if (path is null)
            return;

        // GetExtension returns ".json" for "a.json", which becomes "json" after the dot is
        // removed; the match is case-sensitive, so "a.JSON" fails and shows the error dialog.
        if (!fileExtensions.Contains(Path.GetExtension(path).Replace(".", "")))
        {
            await _torvimexDialogService.ShowDialog(new ExceptionDialogViewModel(new InvalidDataException("Invalid file format!"), _torvimexDialogService, true),
                _parentWindowTag);
            return;
        }
        
        await LoadVirtualEntitiesFromPath(path);
    }
    
    private async Task LoadVirtualEntitiesFromPath(string path)
    {           
        try
        {                    
            await _controllerService.LoadVirtualEntities(path);
        }
        catch (CommunicationException e)
        {
            // Only CommunicationException is turned into a dialog; other exceptions propagate to
            // the command.
            await _torvimexDialogService.ShowDialog(new ExceptionDialogViewModel(e, _torvimexDialogService, true), _parentWindowTag);
        }
    }

    private async Task<string?> OpenBrowseDialog(string[] fileExtensions)
    {
        string? path = null;
        var file = await _filePickerDialogService.ShowOpenDialog(fileExtensions, _parentWindowTag);
        // A null result means the picker was cancelled, and the caller then returns without
        // loading.
        if (file is not null)
        {
            // LocalPath gives an unescaped, platform-specific file path.
            path = file.LocalPath;
        }

        return path;
    }

    [RelayCommand]
    private async Task UnloadVirtualEntities()
    {
        // Unloads every device in the list, which holds only virtual ones.
        await _controllerService.UnloadVirtualEntities(Devices.Select(d => d.CoreDevice.EntityId));
    }
    
    [RelayCommand]
    private async Task UnloadVirtualEntity(object? arg)
    {
        if (arg is ObservableDevice oDevice)
        {
            await _controllerService.UnloadVirtualEntities(new[] { oDevice.CoreDevice.EntityId });
        }
    }

    [RelayCommand]
    private void TriggerDummyNotification(object? arg)
    {
        if (arg is string strLevel && Int32.TryParse(strLevel, out int level))
        {
            // The parsed number is cast without a range check, so "2" gives the
            // NotificationLogLevel whose underlying value is 2.
            var enumLevel = (NotificationLogLevel)level;
            _messageCenterService.AddMessage(new Model.MessageCenter.LogMessage(DateTimeOffset.Now, NotificationType.Dummy, enumLevel)
                { Text = $"Some dummy {enumLevel} notification" });
        }
    }

    [RelayCommand]
    private Task EnableDebugLogs(object? arg)
    {
        // The argument is ignored; the bound DebugLogsEnabled value, already updated by the
        // toggle, decides the setting.
        return _messageCenterService.SetupDebugLogs(DebugLogsEnabled);
    }

    [RelayCommand]
    private Task EnableSimulatePendingOperation(object? arg)
    {
        return _pendingOperationService.SimulatePendingOperation(SimulatePendingOperation);
    }

    [RelayCommand]
    private void EnqueuePendingOperation()
    {
        // Not awaited: after 6000 ms it requests the opposite of the flag as it stands at that
        // moment, so a flag that is false when the delay ends starts a simulated operation.
        Task.Delay(6000).ContinueWith(t => _pendingOperationService.SimulatePendingOperation(!SimulatePendingOperation));
    }

    [RelayCommand]
    private void OpenAppSettingsFolder()
    {
        TryOpenFileOrFolder(Consts.SettingsDir);
    }

    [RelayCommand]
    private void OpenLogsFolder()
    {
        // The always-true predicate takes the first configured file target, whichever it is, just
        // to find the log directory.
        var path = GetCurrentLoggingFile(_ => true);
        var logsDir = Path.GetDirectoryName(path);
        TryOpenFileOrFolder(logsDir);
    }

    [RelayCommand]
    private void OpenCurrentFrontendLog()
    {
        // Matches on the rendered file path, so the substring may occur in a folder name as well
        // as in the file name.
        var path = GetCurrentLoggingFile(static s => s.Contains("Front"));
        TryOpenFileOrFolder(path);
    }
    
    [RelayCommand]
    private void OpenCurrentServiceLog()
    {
        var path = GetCurrentLoggingFile(static s => s.Contains("Service"));
        TryOpenFileOrFolder(path);
    }

    [RelayCommand]
    private void ResetSettings()
    {
        _restoreDefaultService.RestoreDefaults();
    }

    [RelayCommand]
    private void OpenRecentFrontendLog()
    {
        // Unlike the current-log lookups, this matches only the file name without extension.
        var path = GetPreviousLoggingFile(static f => Path.GetFileNameWithoutExtension(f).Contains("MilanFront"));
        TryOpenFileOrFolder(path);
    }

    [RelayCommand]
    private void OpenRecentServiceLog()
    {
        var path = GetPreviousLoggingFile(static f => Path.GetFileNameWithoutExtension(f).Contains("MilanService"));
        TryOpenFileOrFolder(path);
    }

    [RelayCommand]
    private Task<AppUpdateDialogResponse?> OpenAppUpdateDialog()
    {
        return _appUpdateDialogService.ShowDialog();
    }
    
    [RelayCommand]
    private async Task OpenClockDialog()
    {
        await _differentClockDomainsDialogService.ShowDialog();
    }

    [RelayCommand]
    private void ShowTeachingTips()
    {
        _mainWindowViewModel.IsSaveLoadTeachingTipVisible = true;
        _teachingTipsService.TeachingTipsSettings.ShowSaveLoadTeachingTip = true;
    }

    [RelayCommand]
    private void ResetSurvey()
    {
        this._surveyService.PushBackSurvey(0);
        _mainWindowViewModel.IsSurveyBadgeVisible = true;
    }

    /// <summary>
    /// A null path, as from an unresolved log lookup, is ignored so the commands simply do nothing.
    /// </summary>
    private void TryOpenFileOrFolder(string? path)
    {
        if (path is null) return;
        
        // UseShellExecute lets the OS open a folder in its file browser and a file in its
        // associated application.
        var sInfo = new ProcessStartInfo(path)
        {
            UseShellExecute = true
        };

        Process.Start(sInfo);
    }

    private static string? GetCurrentLoggingFile(Predicate<string> predicate)
    {
        var config = LogManager.Configuration;
        if (config is null) return null;

        // Each FileTarget's FileName layout is rendered with an empty log event to get a concrete
        // path; the predicate runs first, then the first non-blank path is taken.
        return config.AllTargets.OfType<FileTarget>().Select(x => x.FileName.Render(NLog.LogEventInfo.CreateNullEvent()))
            .Where(s => predicate(s)).FirstOrDefault(x => !string.IsNullOrWhiteSpace(x));
    }
    
    private static string? GetPreviousLoggingFile(Predicate<string> predicate)
    {
        var logsDir = Path.GetDirectoryName(GetCurrentLoggingFile(_ => true));
        if (logsDir is not null)
        {
            // Sorts the matching .log files newest first by creation time and skips one, taken as
            // the current log; with files created at 10:00, 9:00 and 8:00 it returns the 9:00 one,
            // and with a single file it returns null.
            return Directory.GetFiles(logsDir)
                .Where(f => Path.GetExtension(f) == ".log")
                .Where(f => predicate(f)).OrderByDescending(f => File.GetCreationTime(f)).Skip(1).FirstOrDefault();
        }

        return null;
    }
}
