using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels;

/// <summary>
/// The services the UI host provides to the view models: its UI thread, dialogs and windows, file
/// picker, window position, process launch and app lifecycle.
/// </summary>
public record ClientHostServices(
    IDispatcherService Dispatcher,
    ITorvimexDialogService Dialogs,
    IFilePickerDialogService FilePicker,
    IInterfaceSelectionDialogService InterfaceSelectionDialog,
    IAboutDialogService AboutDialog,
    IAppUpdateDialogService AppUpdateDialog,
    IDifferentClockDomainsDialogService DifferentClockDomainsDialog,
    IFirmwareUpgradeDialogService FirmwareUpgradeDialog,
    IImportDialogService ImportDialog,
    IUserFeedbackDialogService UserFeedbackDialog,
    IMessageCenterWindowService MessageCenterWindow,
    IDebugWindowService DebugWindow,
    IWindowPositionService WindowPosition,
    IProcessLaunchService ProcessLaunch,
    IAppLifecycleService AppLifecycle);
