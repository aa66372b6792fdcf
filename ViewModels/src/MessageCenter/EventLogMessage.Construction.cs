using Communication.Interfaces.MessageCenter;
using Model.Controller;
using Model.MessageCenter;
using ViewModels.Services.Interfaces;

namespace ViewModels.MessageCenter;

public partial class EventLogMessage
{
    /// <summary>
    /// Builds the entry from the message: its time, level, text and, when the message names an
    /// entity, the device it is about.
    /// </summary>
    public EventLogMessage(LogMessage message, ILocalizationService localizationService, IControllerService controllerService)
    {
        _logMessage = message;
        _localizationService = localizationService;
        Timestamp = message.Timestamp;
        TimestampWithDateFormat = message.Timestamp.LocalDateTime.ToShortDateString();
        TimestampWithTimeFormat = message.Timestamp.LocalDateTime.ToLongTimeString();
        Level = ToEventLogLevel(message.Level);
        Clickable = ResolveIsClickable();
        Message = GetMessageString(message, localizationService);

        if (message.EntityId is ulong entityId)
        {
            Device = controllerService.GetDevice(entityId, false);
        }
    }

    /// <summary>
    /// The animation levels are shown as the level they stand for.
    /// </summary>
    private static EventLogLevel ToEventLogLevel(NotificationLogLevel level)
    {
        return level switch
        {
            NotificationLogLevel.Error => EventLogLevel.Error,
            NotificationLogLevel.Warning or NotificationLogLevel.AnimationWarning => EventLogLevel.Warning,
            NotificationLogLevel.Info or NotificationLogLevel.AnimationNormal => EventLogLevel.Info,
            NotificationLogLevel.Debug => EventLogLevel.Debug,
            _ => EventLogLevel.Trace
        };
    }
}
