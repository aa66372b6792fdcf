using System.Globalization;
using Communication.Interfaces.Controller;
using Communication.Interfaces.MessageCenter;
using Model.Counters;
using ViewModels.Services.Interfaces;

namespace ViewModels.Services
{
    /// <summary>
    /// Reads the texts from the resource file Resx/Resources.resx. Enum texts are stored under
    /// "NotificationType_{member}", "ErrorType_{member}_Name", "ErrorType_{member}_Description" and
    /// "FirmwareUpdateProgressState_{member}"; a key with no text resolves to the key itself.
    /// </summary>
    public class LocalizationService : ILocalizationService
    {
        /// <inheritdoc/>
        public string? RetriveLocalizedRawString(string key)
        {
            return Resx.Resources.ResourceManager.GetString(key, CultureInfo.CurrentUICulture);
        }

        /// <inheritdoc/>
        public string ResolveLocalization(string key, params object?[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, RetriveLocalizedRawString(key) ?? key, args);
        }

        /// <inheritdoc/>
        public string ResolveEventLogMessageLocalization(NotificationType type, params object?[] args)
        {
            return ResolveLocalization($"{nameof(NotificationType)}_{type}", args);
        }

        /// <inheritdoc/>
        public string ResolveFirmwareUpdateProgressDataLocalization(FirmwareUpdateProgressData progressData)
        {
            return ResolveLocalization($"{nameof(FirmwareUpdateProgressState)}_{progressData.State}", progressData.Progress);
        }

        /// <inheritdoc/>
        public string ResolveNetworkErrorNameLocalization(ErrorType errorType)
        {
            return ResolveLocalization($"{nameof(ErrorType)}_{errorType}_Name");
        }

        /// <inheritdoc/>
        public string ResolveNetworkErrorDescriptionLocalization(ErrorType errorType)
        {
            return ResolveLocalization($"{nameof(ErrorType)}_{errorType}_Description");
        }
    }
}
