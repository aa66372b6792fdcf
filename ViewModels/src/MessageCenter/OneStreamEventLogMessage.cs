/*
 * Log entry whose text names a single input audio stream. When the device is known and the log
 * message lists exactly one stream index, it looks up the matching input stream on the device. It
 * then watches that stream and its redundant stream for any property change and rebuilds the
 * localized text each time. The text uses a common name built from both streams, or "unknown" when
 * that name is null.
 */
using Model.Controller;
using Model.MessageCenter;
using Model.StreamInfo;
using System;
using System.Linq;
using ViewModels.Services.Interfaces;

namespace ViewModels.MessageCenter
{
    public class OneStreamEventLogMessage : EventLogMessage
    {
        public OneStreamEventLogMessage(LogMessage message,
            ILocalizationService localizationService,
            IControllerService controllerService) : base(message, localizationService, controllerService)
        {
        }

        protected override string GetMessageString(LogMessage message, ILocalizationService localizationService)
        {

            // The localization template receives one argument. When there is no stream, both names
            // passed to GetCommonName are null, and "unknown" is used whenever GetCommonName
            // returns null.
            return localizationService.ResolveEventLogMessageLocalization(message.Type,
                new object[]
                {
                    StreamInfoService.GetCommonName(InputAudioStream?.Name, InputAudioStream?.GetRedundantStream()?.Name) ?? "unknown"
                });

        }

        protected override void UpdateDeviceInfo()
        {
            base.UpdateDeviceInfo();

            if (Device is not null)
            {
                // Zero or several indexes leave InputAudioStream as it was. For example, indexes
                // [3] select the device's input stream whose Index is 3, or null if there is none.
                if (_logMessage.StreamIndexes?.Count == 1)
                {
                    InputAudioStream = Device.InputAudioStreams.FirstOrDefault(stream => stream.Index == _logMessage.StreamIndexes[0]);
                    // Runs even when no stream matched. The setter rebuilds the text only for a
                    // non-null stream, so this call covers the null case.
                    UpdateStreamInfo();
                }
            }
        }

        /// <summary>
        /// Also stops following the streams once the entry has left the log.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            InputAudioStream = null;
        }

        /// <summary>
        /// A change of any property on either watched stream rebuilds the text.
        /// </summary>
        private void StreamPropertyUpdated(object? sender, EventArgs e)
        {
            UpdateStreamInfo();
        }

        private void UpdateStreamInfo()
        {
            Message = GetMessageString(_logMessage, _localizationService);
        }

        IAvbStream? _inputAudioStream;
        protected IAvbStream? InputAudioStream
        {
            get
            {
                return _inputAudioStream;
            }
            set
            {
                // The old stream, read through the getter before the field changes, is
                // unsubscribed together with its redundant stream. The redundant stream is looked
                // up again here, so it is whatever GetRedundantStream returns at this moment.
                if (InputAudioStream is not null)
                {
                    InputAudioStream.PropertyChanged -= StreamPropertyUpdated;
                    var redundantStream = InputAudioStream.GetRedundantStream();

                    if (redundantStream is not null)
                    {
                        redundantStream.PropertyChanged -= StreamPropertyUpdated;
                    }
                }
                _inputAudioStream = value;
                if (InputAudioStream is not null)
                {
                    // The text is rebuilt for the new stream right away, before its change events
                    // are subscribed.
                    UpdateStreamInfo();
                    InputAudioStream.PropertyChanged += StreamPropertyUpdated;
                    var redundantStream = InputAudioStream.GetRedundantStream();

                    if (redundantStream is not null)
                    {
                        redundantStream.PropertyChanged += StreamPropertyUpdated;
                    }
                }
            }
        }
    }
}
