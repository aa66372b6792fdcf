using Communication.Interfaces.MessageCenter;
using Model.Analytics;
using Model.Controller;
using Model.MessageCenter;
using ViewModels.MessageCenter;
using ViewModels.Services.Interfaces;

namespace ViewModels.Services
{
    /// <summary>
    /// Keeps a thread-safe list of event-log entries built from message-center messages, an unread
    /// counter and the most severe unread level, and tracks whether the log is open and floating.
    /// </summary>
    public class MessageCenterDisplayService : IMessageCenterDisplayService
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IMessageCenterWindowService _messageCenterWindowService;

        private readonly List<EventLogMessage> _logs;
        private readonly object _syncLock = new();

        private MessageCenterDisplayConfig _displayConfig = new MessageCenterDisplayConfig();

        private bool _isFloating;
        private bool _isOpen;
        private int _messageCounter;
        private EventLogLevel? _highestMessageLevel;

        public MessageCenterDisplayService(IMessageCenterService messageCenterService, ILocalizationService localizationService, IControllerService controllerService, IAnalyticsService analyticsService, IMessageCenterWindowService messageCenterWindowService)
        {
            _analyticsService = analyticsService;
            _messageCenterWindowService = messageCenterWindowService;
            // Closing the floating window from outside also marks the message center closed.
            _messageCenterWindowService.WindowClosed += (s, e) =>
            {
                if (_isOpen && _isFloating)
                {
                    CloseMessageCenter();
                }
            };

            // Messages already present are copied in but leave the counter and highest level
            // unset.
            _logs = new List<EventLogMessage>(
            messageCenterService
                .Messages
                .Select(m => BuildEventLogMessage(m, localizationService, controllerService)));

            messageCenterService.MessageReceived += (s, e) =>
            {
                var newMessage = BuildEventLogMessage(e.Message, localizationService, controllerService);
                lock (_syncLock)
                {
                    _logs.Add(newMessage);
                    if (newMessage.IsCountable)
                    {
                        _messageCounter++;
                    }

                    // Lower enum values are taken as more severe; with no level yet, the message's
                    // level is compared against Trace.
                    _highestMessageLevel = (EventLogLevel)Math.Min((int)HighestMessageLevel.GetValueOrDefault(EventLogLevel.Trace), (int)newMessage.Level);
                }

                // Raised outside the lock so handlers cannot deadlock by reading Logs.
                LogsUpdated?.Invoke(this, MessageCenterLogsUpdatedEventArgs.CreateLogAddedEventArgs(newMessage));
            };

            messageCenterService.MessagesCleared += (s, e) =>
            {
                lock (_syncLock)
                {
                    _logs.ForEach(log => log.Dispose());
                    _logs.Clear();
                    _messageCounter = 0;
                    _highestMessageLevel = null;
                }

                LogsUpdated?.Invoke(this, MessageCenterLogsUpdatedEventArgs.CreateLogsClearedEventArgs());
            };
        }

        public event EventHandler<MessageCenterStateChangedEventArgs>? StateChanged;
        public event EventHandler<MessageCenterLogsUpdatedEventArgs>? LogsUpdated;

        public IReadOnlyList<EventLogMessage> Logs
        {
            get
            {
                lock (_syncLock)
                {
                    // Hands back a copy, so callers can enumerate while new messages arrive.
                    return _logs.ToList().AsReadOnly();
                }
            }
        }

        public bool IsOpen => _isOpen;

        public bool IsFloating => _isFloating;

        public MessageCenterDisplayConfig DisplayConfig => _displayConfig;

        public int MessageCounter => _messageCounter;

        public EventLogLevel? HighestMessageLevel
        {
            get
            {
                lock (_syncLock)
                {
                    return _highestMessageLevel;
                }
            }
        }

        /// <summary>
        /// Marks every entry acknowledged and clears the counter and the highest level in one
        /// locked step.
        /// </summary>
        public void ResetMessageCounter()
        {
            lock (_syncLock)
            {
                _messageCounter = 0;
                _highestMessageLevel = null;

                _logs.ForEach(log => log.IsAcknowledged = true);
            }

            _analyticsService.ReportEventLogCounterResetClicked();

            LogsUpdated?.Invoke(this, MessageCenterLogsUpdatedEventArgs.CreateResetCounterEventArgs());
        }

        /// <summary>
        /// Keeps the floating flag, so the next open reuses the same mode.
        /// </summary>
        public void CloseMessageCenter()
        {
            _isOpen = false;
            _messageCenterWindowService.CloseWindow();
            StateChanged?.Invoke(this, new MessageCenterStateChangedEventArgs(_isOpen, _isFloating, _displayConfig));
        }

        public void CloseMessageCenter(MessageCenterDisplayConfig displayConfig)
        {
            _displayConfig = displayConfig;
            CloseMessageCenter();
        }

        public void OpenMessageCenter()
        {
            if (_isFloating)
            {
                DetachWindow();
            }
            else
            {
                AttachWindow();
            }

            _isOpen = true;
            StateChanged?.Invoke(this, new MessageCenterStateChangedEventArgs(_isOpen, _isFloating, _displayConfig));
        }

        /// <summary>
        /// Switches mode without changing the open flag.
        /// </summary>
        public void DetachOrAttach(MessageCenterDisplayConfig displayConfig)
        {
            _displayConfig = displayConfig;

            if (_isFloating)
            {
                AttachWindow();
            }
            else
            {
                DetachWindow();
            }

            StateChanged?.Invoke(this, new MessageCenterStateChangedEventArgs(_isOpen, _isFloating, _displayConfig));
        }

        public void SaveDisplayConfig(MessageCenterDisplayConfig displayConfig)
        {
            _displayConfig = displayConfig;
        }

        public object? GetFloatingWindow()
        {
            return _messageCenterWindowService.GetWindow();
        }

        /// <summary>
        /// Both the subtype and IsCountable come from the incoming message; unlisted types become a
        /// plain entry.
        /// </summary>
        private EventLogMessage BuildEventLogMessage(LogMessage message, ILocalizationService localizationService,
                                                     IControllerService controllerService)
        {
            switch (message.Type)
            {
                case NotificationType.ErrorOneClockStreamOnly:
                case NotificationType.AnimationErrorOneClockStreamOnly:
                    return new OneStreamEventLogMessage(message, localizationService, controllerService)
                    {
                        IsCountable = message.Countable
                    };
                case NotificationType.ConnectionAcquireEntity:
                case NotificationType.ConnectionChangeState:
                case NotificationType.ConnectionAddToPopulation:
                case NotificationType.ConnectionRemoveFromPopulation:
                    return new ConnectionEventLogMessage(message, localizationService, controllerService)
                    {
                        IsCountable = message.Countable
                    };
                default:
                    return new EventLogMessage(message, localizationService, controllerService)
                    {
                        IsCountable = message.Countable
                    };
            }
        }

        /// <summary>
        /// Docking the log closes the separate window.
        /// </summary>
        private void AttachWindow()
        {
            _isFloating = false;
            _messageCenterWindowService.CloseWindow();
        }

        private void DetachWindow()
        {
            _isFloating = true;
            _messageCenterWindowService.OpenWindow();
        }
    }
}
