/*
 * Main-window view model that links app-wide services to the shell UI: the tab set and current
 * tab, the two network interfaces and whether each is online, the pending-operation flag, and the
 * teaching-tip and survey badges. The constructor stores the services, sets initial state, then
 * subscribes to bind-preview, processing, interface and navigation events that update these
 * observable properties. Navigation requests are turned into a tab selection, and selection
 * changes are reported to analytics. Import and export go through the file picker, and a
 * CommunicationException is shown in an exception dialog.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Communication.Exceptions;
using ViewModels.AutoUpdate;
using ViewModels.Devices;
using ViewModels.MessageCenter;
using ViewModels.Navigation;
using ViewModels.Overview;
using ViewModels.Routing;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;
using ViewModels.Network;
using Model.Analytics;
using Model.Controller;
using Model.NetworkInterfaces;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using System.Linq;
using System.IO;
using NLog;

namespace ViewModels.DialogsAndWindows;

public partial class MainWindowViewModel : ObservableObject, IMainWindowViewModel, IDataGridDisplayServiceProvider
{
    /// <summary>
    /// Services kept for the relay commands; services used only while wiring event handlers in the
    /// constructor are not stored.
    /// </summary>
    private readonly INavigationService _navigationService;
    private readonly IInterfaceSelectionDialogService _interfaceSelectionDialogService;
    private readonly IMessageCenterDisplayService _messageCenterDisplayService;
    private readonly IDataGridDisplayService _dataGridDisplayService;
    private readonly IAppLifecycleService _appLifecycleService;
    private readonly IAboutDialogService _aboutDialogService;
    private readonly IProcessLaunchService _processLaunchService;
    private readonly IAnalyticsService _analyticsService;
    private readonly IUserFeedbackDialogService _userFeedbackDialogService;
    private readonly IDebugWindowService _debugWindowService;
    private readonly IImportDialogService _importDialogService;
    private readonly IFilePickerDialogService _filePickerDialogService;
    private readonly IControllerService _controllerService;
    private readonly ITorvimexDialogService _torvimexDialogService;
    private readonly ILocalizationService _localizationService;
    private readonly ITeachingTipsService _teachingTipsService;
    private readonly ISurveyService _surveyService;

    /// <summary>
    /// Used only by Export, to log communication failures before the error dialog is shown.
    /// </summary>
    private readonly Logger _logger = LogManager.GetCurrentClassLogger();

    public MainWindowViewModel(
        INavigationService navigationService,
        INetworkInterfaceService networkInterfaceService,
        INetworkStateService networkStateService,
        IInterfaceSelectionDialogService dialogService,
        IOnboardingService onboardingService,
        IMessageCenterDisplayService messageCenterDisplayService,
        IMainWindowMessageCenterSectionViewModel messageCenterSectionVM,
        IDataGridDisplayService dataGridDisplayService,
        IAppLifecycleService appLifecycleService,
        IUpdateSectionViewModel updateSectionVM,
        IAboutDialogService aboutDialogService,
        IProcessLaunchService processLaunchService,
        IAnalyticsService analyticsService,
        IUserFeedbackDialogService userFeedbackDialogService,
        IDebugWindowService debugWindowService,
        IImportDialogService importDialogService,
        IFilePickerDialogService filePickerDialogService,
        IControllerService controllerService,
        ITorvimexDialogService torvimexDialogService,
        ILocalizationService localizationService,
        IPendingOperationService pendingOperationService,
        IDispatcherService dispatcherService,
        AppTabsContainer appTabsContainer,
        IDifferentClockDomainsDialogService differentClockDomainsDialogService,
        ITeachingTipsService teachingTipsService,
        ISurveyService surveyService)
    {
        _navigationService = navigationService;
        _interfaceSelectionDialogService = dialogService;
        _messageCenterDisplayService = messageCenterDisplayService;
        _dataGridDisplayService = dataGridDisplayService;
        MessageCenterSectionViewModel = messageCenterSectionVM;
        UpdateSectionViewModel = updateSectionVM;
        _aboutDialogService = aboutDialogService;
        _appLifecycleService = appLifecycleService;
        _processLaunchService = processLaunchService;
        _analyticsService = analyticsService;
        _userFeedbackDialogService = userFeedbackDialogService;
        _debugWindowService = debugWindowService;
        _importDialogService = importDialogService;
        _filePickerDialogService = filePickerDialogService;
        _controllerService = controllerService;
        _torvimexDialogService = torvimexDialogService;
        _localizationService = localizationService;
        _teachingTipsService = teachingTipsService;
        _surveyService = surveyService;

        // The ! only silences the nullable warning, so the key is expected to resolve to a string.
        ApplyingText = localizationService.RetriveLocalizedRawString(_pendingOperationTextKey)!;

        // Tabs.First() throws on an empty container, so at least one tab must exist. Setting
        // SelectedTab runs OnSelectedTabChanged and reports a view, which works because
        // _analyticsService was assigned above.
        Tabs = appTabsContainer.AsCollection;
        SelectedTab = Tabs.First();

        // Replaces the field's default of true. The survey badge is only shown when the teaching
        // tip is hidden, so the two never appear together at startup.
        IsSaveLoadTeachingTipVisible = _teachingTipsService.TeachingTipsSettings.ShowSaveLoadTeachingTip;
        IsSurveyBadgeVisible = !IsSaveLoadTeachingTipVisible && _surveyService.ShouldShowSurvey;

        // When a bind would produce different clock domains and the popup is not suppressed, the
        // user is asked first. On confirmation this navigates from the current tab's place to the
        // devices page. SelectedTab! relies on the selection set above, and an unmapped tab type
        // throws from AppTabToAppPlace.
        controllerService.PreviewBind += async (s, e) =>
        {
            if (e.WillResultInDifferentClockDomains && !differentClockDomainsDialogService.IgnorePopup)
            {
                bool confirmed = await differentClockDomainsDialogService.ShowDialog();

                if (confirmed)
                {
                    navigationService.Navigate(new NavigationRequest(AppTabToAppPlace(SelectedTab!), ApplicationPlace.DevicesPage));
                }
            }
        };

        // The flag is set through the dispatcher's UI-thread queue, not on the thread that raised
        // the event.
        pendingOperationService.IsProcessingChanged += (s, e) => dispatcherService.EnqueueOnUiThread(() =>
        {
            IsOperationProcessing = e;
        });

        // Index 0 is the primary interface and index 1 the secondary. Any other index is ignored.
        networkStateService.InterfaceStatusChanged += (s, e) =>
        {
            if (e.InterfaceIndex == 0)
            {
                IsPrimaryInterfaceOnline = e.IsInterfaceOnline;
            }
            else if (e.InterfaceIndex == 1)
            {
                IsSecondaryInterfaceOnline = e.IsInterfaceOnline;
            }
        };

        // A null NewInterface keeps the current wrapper. Onboarding for the interface-selection
        // dialog runs on every change, whatever the index and whether or not the interface is
        // null.
        networkStateService.InterfaceChanged += async (s, e) =>
        {
            if (e.NewInterface is not null)
            {
                if (e.Index == 0)
                {
                    PrimaryInterface = new ObservableNetworkInterface(e.NewInterface);
                }
                else if (e.Index == 1)
                {
                    SecondaryInterface = new ObservableNetworkInterface(e.NewInterface);
                }
            }

            await onboardingService.HandleOnboardingForInterfaceSelectionDialog(this);
        };

        // Subscribed last, so all state is initialised before a navigation request can select a
        // tab.
        navigationService.NavigationRequested += NavigationRequested;

        // Takes the current value once, because the event above only reports later changes.
        IsOperationProcessing = pendingOperationService.IsProcessing;
    }

    public IReadOnlyCollection<IAppTab> Tabs { get; }

    public IMainWindowMessageCenterSectionViewModel MessageCenterSectionViewModel { get; }

    public IDataGridDisplayService GetDisplayService() => _dataGridDisplayService;

    public IUpdateSectionViewModel UpdateSectionViewModel { get; }

    /// <summary>
    /// A null URI means the picker was cancelled, so nothing is imported. Only
    /// CommunicationException is caught, from either the picker or the import dialog; other
    /// exceptions propagate to the command.
    /// </summary>
    [RelayCommand]
    private async Task Import()
    {
        try
        {
            var fileUri = await _filePickerDialogService.ShowOpenDialog(CreateImportExtensions());

            if (fileUri is not null)
            {
                await _importDialogService.ShowDialog(fileUri);
            }
        }
        catch (CommunicationException ex)
        {
            await _torvimexDialogService.ShowDialog(new ExceptionDialogViewModel(ex, _torvimexDialogService));
        }
    }

    [RelayCommand]
    private async Task Export()
    {
        // The suggested file name gets a local-time stamp at minute resolution in yyyy_MM_dd_HH_mm
        // form, so two exports within the same minute get the same suggestion.
        var uri = await _filePickerDialogService.ShowSaveDialog(["mmns", "json"], $"MilanManager_{DateTime.Now:yyyy_MM_dd_HH_mm}");

        if (uri is not null)
        {
            // LocalPath gives an unescaped, platform-specific file path.
            string filePath = uri.LocalPath;

            try
            {
                // The flag is true only when the path ends in "mmns". EndsWith here is
                // case-sensitive, so "state.mmns" gives true while "state.json" and "STATE.MMNS"
                // give false.
                await _controllerService.ExportNetworkState(filePath, filePath.EndsWith("mmns"));
                // Reached only if the export did not throw, so failed exports are never counted.
                _analyticsService.ReportExport(_controllerService.GetDevices(true).Count);
            }
            catch (CommunicationException ex)
            {
                _logger.Error(ex);
                await _torvimexDialogService.ShowDialog(new ExceptionDialogViewModel(ex, _torvimexDialogService));
            }
        }
    }

    [RelayCommand]
    private Task ShowInterfaceSelectionDialog() => _interfaceSelectionDialogService.ShowDialog();

    /// <summary>
    /// Closes the message center as the main window closes.
    /// </summary>
    [RelayCommand]
    private void WindowClosing() => _messageCenterDisplayService.CloseMessageCenter();

    [RelayCommand]
    private Task SendFeedback() => _userFeedbackDialogService.ShowDialog();

    [RelayCommand]
    private Task About()
    {
        _analyticsService.ReportOpenAboutDialog();
        return _aboutDialogService.ShowDialog();
    }

    [RelayCommand]
    private void Help()
    {
        _analyticsService.ReportOpenHelpDialog();
        // Path.Join uses the platform separator. The guide is opened relative to the executable's
        // location, not the working directory.
        _processLaunchService.OpenRelativeToExec(Path.Join("docs", "UsersGuide", "index.html"));
    }

    [RelayCommand]
    private void Debug() => _debugWindowService.ShowDebugWindow();

    [RelayCommand]
    private void ExitApplication() => _appLifecycleService.Exit();

    /// <summary>
    /// Every routing sub-page shares one tab, so a routing tab always maps to RoutingUdcPage. Any
    /// unlisted tab type throws, which affects both the analytics report and the clock-domain
    /// handler.
    /// </summary>
    private static ApplicationPlace AppTabToAppPlace(IAppTab appTab)
    {
        return appTab switch
        {
            IOverviewMainTabViewModel _ => ApplicationPlace.OverviewPage,
            IRoutingMainTabViewModel _ => ApplicationPlace.RoutingUdcPage,
            IDevicesMainTabViewModel _ => ApplicationPlace.DevicesPage,
            INetworkMainTabViewModel _ => ApplicationPlace.NetworkPage,
            _ => throw new NotImplementedException($"Could not map {appTab.GetType()} to {nameof(ApplicationPlace)} enumeration.")
        };
    }

    [ObservableProperty]
    private object? _content;

    [ObservableProperty]
    private bool _isPrimaryInterfaceOnline;

    [ObservableProperty]
    private bool _isSecondaryInterfaceOnline;

    [ObservableProperty]
    private ObservableNetworkInterface? _primaryInterface;

    [ObservableProperty]
    private ObservableNetworkInterface? _secondaryInterface;

    [ObservableProperty]
    private IAppTab? _selectedTab;

    [ObservableProperty]
    private bool _isOperationProcessing;

    /// <summary>
    /// Localized in the constructor from _pendingOperationTextKey.
    /// </summary>
    [ObservableProperty]
    private string _applyingText;

    [ObservableProperty]
    private bool _isTakingLonger;

    [ObservableProperty]
    private bool _isSaveLoadTeachingTipVisible = true;

    [ObservableProperty]
    private bool _isSurveyBadgeVisible;

    /// <summary>
    /// Runs on every SelectedTab assignment, including the one made in the constructor.
    /// </summary>
    partial void OnSelectedTabChanged(IAppTab? value)
    {
        if (value is null)
        {
            return;
        }

        // The null-conditional skips reporting if the analytics service is null.
        _analyticsService?.ReportView(AppTabToAppPlace(value));
    }

    /// <summary>
    /// A single filter entry covers both mmns and json. A fixed label is used when the localized
    /// string is missing.
    /// </summary>
    private DialogFileExtension[] CreateImportExtensions()
    {
        return [
            new DialogFileExtension(_localizationService.RetriveLocalizedRawString("FileExtension_NetworkState") ?? "(*.mmns, *.json)", ["mmns", "json"])
        ];
    }

    private void NavigationRequested(object? sender, NavigationRequestedEventArgs e)
    {
        // The four routing places all select the same routing tab; the full request is forwarded
        // below so that tab can choose the sub-page. An unknown place, or a place whose tab is
        // absent, yields null.
        IAppTab? appTab = e.Request.TargetPlace switch
        {
            ApplicationPlace.OverviewPage => Tabs.FirstOrDefault(t => t is IOverviewMainTabViewModel),
            ApplicationPlace.RoutingUdcPage => Tabs.FirstOrDefault(t => t is IRoutingMainTabViewModel),
            ApplicationPlace.RoutingArpcPage => Tabs.FirstOrDefault(t => t is IRoutingMainTabViewModel),
            ApplicationPlace.RoutingAliasPage => Tabs.FirstOrDefault(t => t is IRoutingMainTabViewModel),
            ApplicationPlace.RoutingTablePage => Tabs.FirstOrDefault(t => t is IRoutingMainTabViewModel),
            ApplicationPlace.DevicesPage => Tabs.FirstOrDefault(t => t is IDevicesMainTabViewModel),
            ApplicationPlace.NetworkPage => Tabs.FirstOrDefault(t => t is INetworkMainTabViewModel),
            _ => null
        };

        // Falls back to the first tab, so a navigation request always leaves some tab selected.
        if (appTab is null)
        {
            appTab = Tabs.First();
        }

        SelectedTab = appTab;

        // Only tabs implementing INavigationAware receive the request, after selection has already
        // happened.
        if (SelectedTab is INavigationAware navigationAware)
        {
            navigationAware.ProcessNavigation(e.Request);
        }
    }

    [RelayCommand]
    private void RemindLaterTeachingTip()
    {
        // Hides the tip for this session only; the settings flag is left set, so the constructor
        // shows it again next time.
        IsSaveLoadTeachingTipVisible = false;
        _analyticsService.ReportTeachingTipAction(ITeachingTipsService.TeachingTips.SaveLoadGeneral.ToString(),
            ITeachingTipsService.RemindLaterActionIdentifer);
    }

    [RelayCommand]
    private void DismissTeachingTip()
    {
        IsSaveLoadTeachingTipVisible = false;
        // Clearing the settings flag keeps the tip hidden at the next construction, and that also
        // lets the survey badge appear then.
        _teachingTipsService.TeachingTipsSettings.ShowSaveLoadTeachingTip = false;
        _analyticsService.ReportTeachingTipAction(ITeachingTipsService.TeachingTips.SaveLoadGeneral.ToString(),
            ITeachingTipsService.DismissActionIdentifier);
    }

    [RelayCommand]
    private void RemindLaterSurvey()
    {
        // Each survey command hides the badge first, then lets the survey service record the
        // choice, then reports it under the SurveyReminder identifier with its own action
        // identifier.
        IsSurveyBadgeVisible = false;
        _surveyService.PushBackSurvey();
        _analyticsService.ReportTeachingTipAction(ITeachingTipsService.TeachingTips.SurveyReminder.ToString(),
            ITeachingTipsService.RemindLaterActionIdentifer);
    }

    [RelayCommand]
    private void DismissSurvey()
    {
        IsSurveyBadgeVisible = false;
        // Reported with the do-not-show-again action, unlike the dismiss used for the teaching
        // tip.
        _surveyService.DeclineSurvey();
        _analyticsService.ReportTeachingTipAction(ITeachingTipsService.TeachingTips.SurveyReminder.ToString(),
            ITeachingTipsService.DoNotShowAgainActionIdentifer);
    }

    [RelayCommand]
    private void AcceptSurvey()
    {
        IsSurveyBadgeVisible = false;
        _surveyService.AcceptAndStartSurvey();
        _analyticsService.ReportTeachingTipAction(ITeachingTipsService.TeachingTips.SurveyReminder.ToString(),
            ITeachingTipsService.AcceptActionIdentifer);
    }

    /// <summary>
    /// Localization key read once in the constructor to fill ApplyingText.
    /// </summary>
    private static readonly string _pendingOperationTextKey = "PendingOperationText";
}
