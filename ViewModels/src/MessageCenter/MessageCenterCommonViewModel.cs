/*
 * Shared base for message center views. It mirrors the display service's log list into an
 * observable collection and keeps a message counter and the highest message level in step with
 * that service. Updates arrive through the service's LogsUpdated event and are applied on the UI
 * thread. Commands reset the counter, detach or close the view, clear the logs after confirmation,
 * save them to a csv file, and navigate to a related tab when a clickable message is clicked.
 * Subclasses supply WindowTag, which tells the dialogs which window they belong to.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Communication.Interfaces.MessageCenter;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Model;
using Model.Analytics;
using Model.MessageCenter;
using ViewModels.DialogsAndWindows;
using ViewModels.Navigation;
using ViewModels.Services.Interfaces;
using ViewModels.Services.Interfaces.Dialogs;

namespace ViewModels.MessageCenter
{
    public abstract partial class MessageCenterCommonViewModel : ObservableObject
    {
        protected readonly IMessageCenterDisplayService _messageCenterDisplayService;
        protected readonly IFilePickerDialogService _filePickerDialogService;
        protected readonly INavigationService _navigationService;

        protected readonly IMessageCenterService _messageCenterService;
        protected readonly ITorvimexDialogService _dialogService;

        /// <summary>
        /// The current DisplayConfig is handed to the display service by Float and Close.
        /// </summary>
        [ObservableProperty] protected MessageCenterDisplayConfig _displayConfig;
        [ObservableProperty] private ObservableCollection<EventLogMessage> _logs;
        [ObservableProperty] private int _messageCounter;
        [ObservableProperty] private EventLogLevel? _highestMessageLevel;

        /// <summary>
        /// Each subclass supplies this to the confirm and file dialogs so they open for its own
        /// window.
        /// </summary>
        protected abstract string WindowTag { get; }
        
        protected MessageCenterCommonViewModel(
            IMessageCenterDisplayService messageCenterDisplayService,
            IFilePickerDialogService filePickerDialogService,
            IMessageCenterService messageCenterService,
            ITorvimexDialogService dialogService,
            INavigationService navigationService,
            IDispatcherService dispatcherService,
            MessageCenterDisplayConfig displayConfig
        )
        {
            _messageCenterDisplayService = messageCenterDisplayService;
            _messageCenterService = messageCenterService;
            _dialogService = dialogService;
            _filePickerDialogService = filePickerDialogService;
            _navigationService = navigationService;

            // The log list is copied once as a snapshot. Later changes reach the collection only
            // through the LogsUpdated handler below.
            _logs = new ObservableCollection<EventLogMessage>(messageCenterDisplayService.Logs);

            // Each update is queued onto the UI thread before the collection and properties bound
            // to the view are touched.
            messageCenterDisplayService.LogsUpdated += (_, e) => dispatcherService.EnqueueOnUiThread(() =>
            {
                // An Added event with a null message leaves the list alone, and other event types
                // only refresh the values below. The counter and level are refreshed in every
                // case.
                if (e.EventType == MessageCenterLogsUpdatedType.Added && e.NewMessage is not null)
                {
                    _logs.Add(e.NewMessage);
                }
                else if (e.EventType == MessageCenterLogsUpdatedType.Cleared)
                {
                    _logs.Clear();
                }

                // The counter and level are read from the service each time, not derived from the
                // local list.
                MessageCounter = _messageCenterDisplayService.MessageCounter;
                HighestMessageLevel = _messageCenterDisplayService.HighestMessageLevel;
            });
            // Initial values, so both are set before the first LogsUpdated event arrives.
            MessageCounter = _messageCenterDisplayService.MessageCounter;
            HighestMessageLevel = _messageCenterDisplayService.HighestMessageLevel;

            _displayConfig = displayConfig;
        }

        [RelayCommand]
        void ResetCounter()
        {
            // This only asks the service. The local MessageCounter changes when the next
            // LogsUpdated event is handled.
            _messageCenterDisplayService.ResetMessageCounter();
        }

        [RelayCommand]
        void Float()
        {
            _messageCenterDisplayService.DetachOrAttach(DisplayConfig);
        }

        [RelayCommand]
        void Close()
        {
            _messageCenterDisplayService.CloseMessageCenter(DisplayConfig);
        }

        [RelayCommand]
        public async Task ClearLogs()
        {
            // The dialog result is typed object. Only a boxed true clears the logs, so false, null
            // or any other type keeps them.
            object? answer =
                await _dialogService.ShowDialog<IMessageCenterClearConfirmDialogViewModel>(WindowTag);

            if (answer is bool and true)
            {
                _messageCenterService.ClearMessages();
            }
        }

        [RelayCommand]
        async Task SaveLogs()
        {
            // Only the csv extension is offered. A null uri skips saving.
            var uri = await _filePickerDialogService.ShowSaveDialog(new[] { "csv" }, windowTag: WindowTag);

            if (uri is not null)
            {
                try
                {
                    // Only IOException is caught here and shown in an exception dialog without
                    // forced details. Any other exception leaves the command.
                    await _messageCenterService.SaveMessages(uri);
                }
                catch (System.IO.IOException exception)
                {
                    await _dialogService.ShowDialog(new ExceptionDialogViewModel(exception, _dialogService,
                        forceDetails: false));
                }
            }
        }

        [RelayCommand]
        void MessageClicked(object? args)
        {
            // Arguments of another type and messages that are not clickable are ignored.
            if (args is EventLogMessage message && message.Clickable)
            {
                switch (message.BaseMessage.Type)
                {
                    case NotificationType.ConnectedWithoutPipe:
                        // Each navigation passes ApplicationPlace.TorvimexLogsPanel and sets
                        // MessageCenterMessageType on a copy of the request made with a with
                        // expression.
                        _navigationService.Navigate(NavigationRequest.NetworkTabShow(ApplicationPlace.TorvimexLogsPanel) with
                        {
                            MessageCenterMessageType = message.BaseMessage.Type
                        });
                        break;
                    case NotificationType.Lost:
                    case NotificationType.ListenerClockDomainDisconnected:
                        _navigationService.Navigate(NavigationRequest.OverviewTabShow(ApplicationPlace.TorvimexLogsPanel) with
                        {
                            MessageCenterMessageType = message.BaseMessage.Type
                        });
                        break;
                    case NotificationType.StreamRoutingError:
                        // A routing error message without a connection does nothing when clicked.
                        if (message.BaseMessage.Connection is { } connection)
                        {
                            _navigationService.Navigate(NavigationRequest.RoutingTabShowTalkerStream(
                                ApplicationPlace.TorvimexLogsPanel,
                                connection.TalkerEntityId,
                                connection.TalkerStreamIndex) with
                            {
                                MessageCenterMessageType = message.BaseMessage.Type
                            });
                        }
                        break;
                    case NotificationType.PipeCreationLost:
                    case NotificationType.ReservationLost:
                    case NotificationType.ClockLockedStateChanged:
                    case NotificationType.AEMProblemOperatingMode:
                        _navigationService.Navigate(NavigationRequest.DevicesTabShow(ApplicationPlace.TorvimexLogsPanel) with
                        {
                            MessageCenterMessageType = message.BaseMessage.Type
                        });
                        break;

                    default:
                        // A clickable message whose type has no case above throws here, so every
                        // clickable notification type needs a case in this switch.
                        throw new System.Exception(
                            $"Hey programmer! You forgot to implement action for type{message.BaseMessage.Type}! Please open class: {GetType()} and finish your work");
                }
            }
        }
    }   
}
