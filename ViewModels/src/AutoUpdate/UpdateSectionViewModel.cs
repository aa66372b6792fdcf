/*
 * Drives the settings section that checks for, downloads and installs app updates. The update
 * service's background check events and the two relay commands all end in UpdateState, which reads
 * the service's installer and available-version state to set the button text, the flags and the
 * busy indicator. Update acts on whichever flag UpdateState last set: an installer schedules the
 * update and exits, while a new version opens the update dialog and may download it, reporting
 * progress through DownloadProgress. Messages to the user go through SchedulePrompt, which queues
 * a one-button dialog on the UI thread.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Model.Analytics;
using Model.AutoUpdate;
using ViewModels.DialogsAndWindows;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.AutoUpdate;

public partial class UpdateSectionViewModel : ObservableObject, IUpdateSectionViewModel
{
    private readonly IUpdateService _updateService;
    private readonly IAppLifecycleService _appLifecycleService;
    private readonly IDispatcherService _dispatcherService;
    private readonly IAppUpdateDialogService _updateDialogService;
    private readonly ITorvimexDialogService _torvimexDialogService;
    private readonly ILocalizationService _localizationService;
    private readonly IAnalyticsService _analyticsService;

    // buttonProps
    [ObservableProperty] private string _updateStateText;
    [ObservableProperty] private bool _isNewVersionAvailable;
    [ObservableProperty] private bool _isReadyToInstall;

    // buttonVisuals
    [NotifyPropertyChangedFor(nameof(IsUpdateCheckAvailable))]
    [ObservableProperty] private bool _isBusy = true; // true 

    [NotifyPropertyChangedFor(nameof(IsUpdateCheckAvailable))]
    [ObservableProperty] private bool _isUpdateButtonVisible; // false 
    /// <summary>
    /// True only when nothing is running and no update button is shown. For example, once a version
    /// is found, IsUpdateButtonVisible becomes true and this turns false. The
    /// NotifyPropertyChangedFor attributes on both fields raise its change.
    /// </summary>
    bool IsUpdateCheckAvailable => !IsBusy && !IsUpdateButtonVisible; // convert signal into negative

    public UpdateSectionViewModel(
        IUpdateService updateService, 
        IAppLifecycleService appLifecycleService,
        IDispatcherService dispatcherService,
        IAppUpdateDialogService updateDialogService,
        ITorvimexDialogService torvimexDialogService,
        ILocalizationService localizationService,
        IAnalyticsService analyticsService
        )
    {
        _updateService = updateService;
        _appLifecycleService = appLifecycleService;
        _dispatcherService = dispatcherService;
        _updateDialogService = updateDialogService;
        _torvimexDialogService = torvimexDialogService;
        _localizationService = localizationService;
        _analyticsService = analyticsService;

        // A background check marks the section busy when it starts; when it finishes, UpdateState
        // refreshes the button and clears busy.
        _updateService.BackgroundCheckStarted += (s, e) =>  
        {        
            IsBusy = true;
        };

        _updateService.BackgroundCheckPerformed += (s, e) =>  
        {        
            UpdateState(); 
        };
    }

    [RelayCommand]
    void Loaded()
    {
        // Only starts the background check; its results arrive through the
        // BackgroundCheckPerformed handler above.
        _updateService.StartBackgroundCheck();
    }

    [RelayCommand]
    async Task CheckForUpdate()
    {
        // Reported once per manual check, before the check runs.
        _analyticsService.ReportUpdateCheckUpdate();

        IsBusy = true;
        var checkResult = await _updateService.CheckUpdates();
        // Runs before any prompt, so busy is cleared and a found version is shown on the button
        // even when a dialog follows.
        UpdateState(); // busy hide, new version check result

        // An error takes precedence. The up-to-date prompt appears only when there is no error and
        // no available version; a found version gets no prompt, because the button already shows
        // it.
        if (checkResult.AnyError)
        {
            PromptCouldntReachTheServer();
        }
        else if (_updateService.AvailableVersion == null)
        {
            PromptAppIsUpToDate();
        }
    }

    [RelayCommand]
    async Task Update()
    {
        // update ready to install
        if (IsReadyToInstall)
        {
            // Checked before IsNewVersionAvailable because both flags can be true after a
            // download: UpdateState sets IsReadyToInstall without clearing IsNewVersionAvailable.
            // The update is scheduled before the exit, and the return skips the dialog.
            _analyticsService.ReportUpdateInstallClicked();
            _updateService.ScheduleUpdateOnClose();
            _appLifecycleService.Exit();
            return;
        }

        if (IsNewVersionAvailable)
        {
            _analyticsService.ReportUpdateNewVersionAvailableClicked();

            var dialogResponse = await _updateDialogService.ShowDialog();
            // Every response, including RemindMeLater, is reported; RemindMeLater and a null
            // response change nothing else.
            _analyticsService.ReportUpdatePromptButtonClick(MapPromptButtonResponse(dialogResponse));

            // prompt:  update! (dialog)
            if (dialogResponse == AppUpdateDialogResponse.Download)
            {
                // Busy and the downloading text are set before the await; DownloadProgress then
                // overwrites the text with percentages while the download runs.
                IsBusy = true;
                UpdateStateText = _localizationService.RetriveLocalizedRawString(_buttonDownloadingKey);

                await _updateService.TryDownloadUpdate(new DownloadProgress(this));
                // Switches the button to install if an installer now exists, and clears busy in
                // every case.
                UpdateState();

                // Failure is judged by whether an installer is available afterwards, not by
                // anything returned from TryDownloadUpdate.
                if (!_updateService.IsInstallerAvailable)
                {
                    PromptDownloadError();
                }
            }

            // prompt:  ignore update! 
            if (dialogResponse == AppUpdateDialogResponse.Skip)
            {
                _updateService.SkipAvailableVersion();
                // Hiding the button makes the manual check available again once the section is not
                // busy; IsNewVersionAvailable stays true.
                IsUpdateButtonVisible = false;
            }
        }
    }

    /// <summary>
    /// An installer takes precedence over an available version. When neither exists, only busy is
    /// cleared and the earlier flags and text are left as they were.
    /// </summary>
    void UpdateState()
    {
        // update downloaded + status updates
        if (_updateService.IsInstallerAvailable)
        {
            UpdateStateText = _localizationService.RetriveLocalizedRawString(_buttonInstallKey);
            IsReadyToInstall = true;
            IsUpdateButtonVisible = true;

            // Once an installer is ready, background checks stop.
            _updateService.StopBackgroundCheck();
        }
        // new version + status updates
        else if (_updateService.AvailableVersion != null)
        {
            UpdateStateText = _localizationService.RetriveLocalizedRawString(_buttonAvailableKey);
            IsNewVersionAvailable = true;
            IsUpdateButtonVisible = true;
            // Reported on every pass that sees a version without an installer, so repeated
            // background checks report it repeatedly.
            _analyticsService.ReportUpdateNewVersionAvailable();
        }

        IsBusy = false;
    }


    void PromptAppIsUpToDate()
    {
        // The localized app name is substituted into the content text by ResolveLocalization.
        var appName = _localizationService.RetriveLocalizedRawString(_appNameKey);

        SchedulePrompt(
            title: _localizationService.RetriveLocalizedRawString(_dialogUpToDateTitleKey),
            content: _localizationService.ResolveLocalization(_dialogUpToDateContentKey, appName)
            );
    }

    void PromptCouldntReachTheServer()
    {
        SchedulePrompt(
            title: _localizationService.RetriveLocalizedRawString(_dialogErrorTitleKey),
            content: _localizationService.RetriveLocalizedRawString(_dialogCouldntConnectContentKey)
            );
    }

    void PromptDownloadError()
    {
        SchedulePrompt(
            title: _localizationService.RetriveLocalizedRawString(_dialogErrorTitleKey),
            content: _localizationService.RetriveLocalizedRawString(_dialogDownloadFailedContentKey)
            );
    }

    void SchedulePrompt(string title, string content)
    {
        // Building and showing the dialog run through the dispatcher on the UI thread;
        // SchedulePrompt itself returns without waiting for the dialog.
        _dispatcherService.EnqueueOnUiThread(async () =>
        {
            var promptDialogVM = new TorvimexDialogViewModel()
            {
                Title = title,
                Content = content,
                PrimaryButtonContent = _localizationService.RetriveLocalizedRawString(_dialogOkKey),
            };
            // Assigned after construction because the command has to capture this same dialog
            // instance to close it.
            promptDialogVM.PrimaryButtonCommand = new RelayCommand(() => _torvimexDialogService.CloseDialog(promptDialogVM));

            await _torvimexDialogService.ShowDialog(promptDialogVM);
        });
    }


    UpdatePromptButton MapPromptButtonResponse(AppUpdateDialogResponse? dialogResponse)
    {
        // A null response maps to None.
        if (dialogResponse == null)
        {
            return UpdatePromptButton.None;
        }

        switch (dialogResponse)
        {
            case AppUpdateDialogResponse.Skip:
                return UpdatePromptButton.Skip;

            case AppUpdateDialogResponse.RemindMeLater:
                return UpdatePromptButton.RemindLater;

            case AppUpdateDialogResponse.Download:
                return UpdatePromptButton.Download;
        }

        // A response value outside the three named cases throws.
        throw new ArgumentOutOfRangeException(nameof(dialogResponse));
    }

    /// <summary>
    /// Localization keys for the button states, dialog texts and app name passed to the
    /// localization service.
    /// </summary>
    readonly string _buttonDownloadingKey = "AppUpdate_ButtonState_Downloading";
    readonly string _buttonInstallKey = "AppUpdate_ButtonState_Install";
    readonly string _buttonAvailableKey = "AppUpdate_ButtonState_Available";

    readonly string _dialogUpToDateTitleKey = "AppUpdate_Dialog_UpToDateTitle";
    readonly string _dialogErrorTitleKey = "AppUpdate_Dialog_ErrorTitle";   
    readonly string _dialogUpToDateContentKey = "AppUpdate_Dialog_UpToDateContent"; 
    readonly string _dialogCouldntConnectContentKey = "AppUpdate_Dialog_CouldntConnectContent";
    readonly string _dialogDownloadFailedContentKey = "AppUpdate_Dialog_DownloadFailedContent";
    readonly string _dialogOkKey = "AppUpdate_Dialog_OK";
    readonly string _appNameKey = "AppName";

    /// <summary>
    /// Progress sink handed to TryDownloadUpdate. Each report fills the localized progress pattern
    /// with value.Percentage and writes the result into the owner's button text. Being nested, it
    /// can read the owner's private localization service.
    /// </summary>
    sealed class DownloadProgress : IProgress<UpdateDownloadProgress>
    {
        private readonly UpdateSectionViewModel _vm;
        private readonly string _progressKey = "AppUpdate_DownloadProgressPercentage";

        public DownloadProgress(UpdateSectionViewModel vm)
        {
            _vm = vm;
        }

        public void Report(UpdateDownloadProgress value)
        {
            _vm.UpdateStateText = string.Format(_vm._localizationService.RetriveLocalizedRawString(_progressKey), value.Percentage);
        }
    }
}
