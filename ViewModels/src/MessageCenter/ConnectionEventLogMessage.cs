/*
 * Builds the text of a message-center entry for a stream connection event and keeps that text
 * current as the talker device and its streams are found or change. The constructor watches the
 * controller's device collection and looks up the talker by entity id. The Talker,
 * OutputAudioStream and InputAudioStream setters move PropertyChanged subscriptions from the old
 * object to the new one and rebuild Message. Dispose removes these subscriptions again.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using ViewModels.Services.Interfaces;
using Model;
using Model.Controller;
using Model.MessageCenter;
using System;
using System.Linq;

namespace ViewModels.MessageCenter;

public class ConnectionEventLogMessage : EventLogMessage
{
    public ConnectionEventLogMessage(LogMessage message, ILocalizationService localizationService, IControllerService controllerService) : base(message, localizationService, controllerService)
    {
        // Every later step reads Connection, so a message without one is rejected here.
        if (message.Connection == null) throw new ArgumentException("Could not create ConnectionEventLogMessage from message without Connection");


        // Subscribed before the lookup so a talker that appears after this message is built is
        // still attached. Devices are matched by the connection's talker entity id.
        // The handler is kept so that Dispose can remove it once the entry leaves the log.
        _controllerService = controllerService;
        _deviceCollectionChanged = delegate(object? _, DeviceCollectionChangedEventArgs e)
        {
            // A device added later with the talker's entity id replaces any talker already set,
            // which also moves the subscriptions over to it.
            var foundAddedDevice = e.AddedDevices.FirstOrDefault(d => d.EntityId == message.Connection.TalkerEntityId);
            if (foundAddedDevice != null)
            {
                Talker = foundAddedDevice;
            }
        };
        controllerService.DeviceCollectionChanged += _deviceCollectionChanged;

        // This covers a talker that is already known when the message is created. If none is
        // found, Talker stays null until the collection handler sees it.
        var talkerDevice = controllerService.GetDevice(message.Connection.TalkerEntityId, false);
        if (talkerDevice != null)
        {
            Talker = talkerDevice;
        }
    }

    protected override string GetMessageString(LogMessage message, ILocalizationService localizationService)
    {
        // Each name falls back to generic text while its object is unknown. For example, listener
        // stream index 3 with no input stream gives "Stream 3". The setters rebuild the text once
        // the objects arrive.
        var inputStreamName = InputAudioStream?.Name ?? $"Stream {message.Connection.ListenerStreamIndex}";
        var outputStreamName = OutputAudioStream?.Name ?? $"Stream {message.Connection.TalkerStreamIndex}";
        var deviceName = Talker?.Name ?? "Talker";
        // Interface index 0 is named Primary and any other value Secondary, so index 1 gives
        // "Secondary".
        var interfaceName = message.AvbInterfaceIndex == 0u ? "Primary" : "Secondary";
        // The localized template for message.Type receives the arguments in this order: input
        // stream, talker, output stream, interface.
        return localizationService.ResolveEventLogMessageLocalization(message.Type, new object[] { inputStreamName, deviceName, outputStreamName, interfaceName });
    }

    protected override void UpdateDeviceInfo()
    {
        base.UpdateDeviceInfo();
        if (Device != null)
        {
            // The input stream is looked up on Device by the listener stream index. If nothing
            // matches, it is set to null and the fallback name stays.
            InputAudioStream = Device.InputAudioStreams.FirstOrDefault(stream => stream.Index == _logMessage.Connection.ListenerStreamIndex);
            UpdateMessage();
        }
    }

    private void StreamPropertyUpdated(object? sender, EventArgs e)
    {
        UpdateMessage();
    }

    private void UpdateMessage()
    {
        Message = GetMessageString(_logMessage, _localizationService);
    }

    protected IAvbStream? InputAudioStream
    {
        get => _inputAudioStream;
        set
        {
            // Unsubscribing from the old stream and its redundant partner first means a replaced
            // stream no longer rebuilds this message.
            if (InputAudioStream != null)
            {
                InputAudioStream.PropertyChanged -= StreamPropertyUpdated;
                var redundantStream = InputAudioStream.GetRedundantStream();
                if (redundantStream != null)
                {
                    redundantStream.PropertyChanged -= StreamPropertyUpdated;
                }
            }
            _inputAudioStream = value;
            if (InputAudioStream != null)
            {
                UpdateMessage();
                InputAudioStream.PropertyChanged += StreamPropertyUpdated;
                var redundantStream = InputAudioStream.GetRedundantStream();
                if (redundantStream != null)
                {
                    redundantStream.PropertyChanged += StreamPropertyUpdated;
                }
            }
        }
    }

    protected IAvbStream? OutputAudioStream
    {
        get => _outputAudioStream;
        set
        {
            if (OutputAudioStream != null)
            {
                OutputAudioStream.PropertyChanged -= StreamPropertyUpdated;
            }
            _outputAudioStream = value;
            if (OutputAudioStream != null)
            {
                UpdateMessage();
                OutputAudioStream.PropertyChanged += StreamPropertyUpdated;
            }
        }
    }

    protected IDevice? Talker
    {
        get => _talker;
        set
        {
            if (Talker != null) { Talker.PropertyChanged -= TalkerPropertyUpdated; }
            _talker = value;
            if (Talker != null)
            {
                // The output stream is matched on the new talker by the talker stream index. The
                // text is then rebuilt again, so the talker name shows even when no stream
                // matches.
                OutputAudioStream = Talker.OutputAudioStreams.FirstOrDefault(stream => stream.Index == _logMessage.Connection.TalkerStreamIndex);
                Talker.PropertyChanged += TalkerPropertyUpdated;
                UpdateMessage();
            }
        }
    }

    private void TalkerPropertyUpdated(object? sender, EventArgs e)
    {
        Message = GetMessageString(_logMessage, _localizationService);
    }

    /// <summary>
    /// Stops following the controller, the talker and the streams once the entry has left the log.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _controllerService.DeviceCollectionChanged -= _deviceCollectionChanged;
        // Setting Talker to null does not clear OutputAudioStream, so each stream is reset
        // separately to drop its subscription.
        Talker = null;
        OutputAudioStream = null;
        InputAudioStream = null;
    }

    private readonly IControllerService _controllerService;
    private readonly EventHandler<DeviceCollectionChangedEventArgs> _deviceCollectionChanged;
    private IAvbStream? _inputAudioStream;
    private IAvbStream? _outputAudioStream;
    private IDevice? _talker;
}
