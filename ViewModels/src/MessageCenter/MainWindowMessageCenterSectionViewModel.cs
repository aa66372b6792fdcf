/*
 * Keeps the main window's message center section in step with the display service. Each
 * StateChanged event sets whether the log is open, whether the docked section shows and its grid
 * row span, then schedules or suppresses UI updates of the display config. Changing
 * IsEventLogOpened saves the config and asks the service to open or close the message center.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Model.MessageCenter;
using ViewModels.Navigation;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.MessageCenter;

public partial class MainWindowMessageCenterSectionViewModel : MessageCenterCommonViewModel, IMainWindowMessageCenterSectionViewModel
{
    private static readonly int _messageCenterNotVisibleRowSpanValue = 3;
    private static readonly int _messageCenterVisibleRowSpanValue = 1;

    [ObservableProperty]
    private bool _isMessageCenterSectionVisible;

    [ObservableProperty]
    private int _rowSpan = _messageCenterNotVisibleRowSpanValue;

    [ObservableProperty]
    private bool? _isEventLogOpened = false;

    public MainWindowMessageCenterSectionViewModel(
        IDispatcherService dispatcherService,
        IMessageCenterDisplayService messageCenterDisplayService,
        IFilePickerDialogService filePickerDialogService,
        IMessageCenterService messageCenterService,
        INavigationService navigationService,
        ITorvimexDialogService torvimexDialogService)
        : base(messageCenterDisplayService, filePickerDialogService, messageCenterService, torvimexDialogService, navigationService, dispatcherService,  messageCenterDisplayService.DisplayConfig)
    {
        messageCenterDisplayService.StateChanged += async (s, e) =>
        {
            // Assigning this from the event also runs OnIsEventLogOpenedChanged whenever the value
            // differs.
            IsEventLogOpened = e.IsOpen;
            // The section shows only when the log is open and docked, so a floating window gives
            // false and a row span of 3 instead of 1.
            IsMessageCenterSectionVisible = e.IsOpen && !e.IsFlotaing;
            RowSpan = IsMessageCenterSectionVisible ? _messageCenterVisibleRowSpanValue : _messageCenterNotVisibleRowSpanValue;
            // This reads the service's own state rather than the event arguments; await Task.Yield
            // lets the handler return before the scheduled config is assigned.
            if ((messageCenterDisplayService.IsOpen && !messageCenterDisplayService.IsFloating))
            {
                await Task.Yield();
                DisplayConfig = e.DisplayConfig.ScheduleUiUpdate();
            }
            else
            {
                DisplayConfig = e.DisplayConfig.SupressUiUpdate();
            }
        };
    }

    protected override string WindowTag => null!;

    partial void OnIsEventLogOpenedChanged(bool? value)
    {
        // The config is saved before opening or closing; both null and false close the message
        // center.
        _messageCenterDisplayService.SaveDisplayConfig(DisplayConfig);

        if (value.HasValue && value.Value)
        {
            _messageCenterDisplayService.OpenMessageCenter();
        }
        else
        {
            _messageCenterDisplayService.CloseMessageCenter(DisplayConfig);
        }
    }
}
