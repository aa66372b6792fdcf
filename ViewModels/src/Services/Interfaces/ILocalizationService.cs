using Communication.Interfaces.Controller;
using Communication.Interfaces.MessageCenter;
using Model.Counters;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Gives the user-facing texts of the view models by resource key.
    /// </summary>
    public interface ILocalizationService
    {
        /// <summary>
        /// The text stored under the key, unformatted, or null when the key is unknown.
        /// </summary>
        string? RetriveLocalizedRawString(string key);

        /// <summary>
        /// The text stored under the key, formatted with the arguments.
        /// </summary>
        string ResolveLocalization(string key, params object?[] args);

        /// <summary>
        /// The event-log text of the notification type, formatted with the arguments.
        /// </summary>
        string ResolveEventLogMessageLocalization(NotificationType type, params object?[] args);

        /// <summary>
        /// The progress line of a firmware upgrade step: its state and percentage.
        /// </summary>
        string ResolveFirmwareUpdateProgressDataLocalization(FirmwareUpdateProgressData progressData);

        /// <summary>
        /// The display name of a network error.
        /// </summary>
        string ResolveNetworkErrorNameLocalization(ErrorType errorType);

        /// <summary>
        /// The description of a network error.
        /// </summary>
        string ResolveNetworkErrorDescriptionLocalization(ErrorType errorType);
    }
}
