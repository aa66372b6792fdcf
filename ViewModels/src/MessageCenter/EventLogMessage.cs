/*
 * Wraps one log entry for display: it turns the entry into localized text, says whether it may be
 * clicked, and can follow a device so that the device name and the MAC address of its
 * lowest-numbered AVB interface stay current. Assigning Device attaches a PropertyChanged handler
 * that reruns UpdateDeviceInfo, and Dispose clears Device to detach that handler again. Derived
 * classes may override how the message text and the device details are produced.
 */
using System;
using System.Linq;
using Communication.Interfaces.MessageCenter;
using CommunityToolkit.Mvvm.ComponentModel;
using Model;
using Model.Controller;
using Model.MessageCenter;
using ViewModels.Services.Interfaces;

namespace ViewModels.MessageCenter;

public partial class EventLogMessage : ObservableObject, IDisposable
{
    protected readonly LogMessage _logMessage;
    protected readonly ILocalizationService _localizationService;

    [ObservableProperty]
    private string _message;

    [ObservableProperty]
    private bool _isAcknowledged;

    private IDevice? _device;

    [ObservableProperty]
    private bool? _isOnline;

    [ObservableProperty]
    private string? _deviceName;

    [ObservableProperty]
    private MacAddress? _macAddress;

    public LogMessage? BaseMessage => _logMessage;
    public DateTimeOffset Timestamp { get; }
    public string? TimestampWithDateFormat { get; }
    public string? TimestampWithTimeFormat { get; }
    public EventLogLevel Level { get; }
    public bool IsCountable { get; init; }
    /// <summary>
    /// The setter detaches from the old device before replacing it, so no handler is attached
    /// twice, then refreshes at once from the new device; assigning null leaves DeviceName and
    /// MacAddress as they were.
    /// </summary>
    protected IDevice? Device
    {
        get => _device;
        set
        {
            if (Device is not null)
            {
                Device.PropertyChanged -= DevicePropertyUpdated;
            }

            _device = value;
            if (Device is not null)
            {
                UpdateDeviceInfo();
                Device.PropertyChanged += DevicePropertyUpdated;
            }
        }
    }
    public bool Clickable { get; }

    /// <summary>
    /// Only camera online and offline, multi-camera config, stream start and stop, and light
    /// control change entries count as clickable.
    /// </summary>
    private bool ResolveIsClickable()
    {
        return _logMessage.Type switch
        {
            NotificationType.CameraOnlineWithChanges or
            NotificationType.CameraOnlineWithNoChanges or
            NotificationType.CameraOfflineWithChanges or
            NotificationType.MultiCameraConfigUpdated or
            NotificationType.CameraOfflineWithNoChanges or
            NotificationType.StreamStarted or
            NotificationType.StreamStopped or
            NotificationType.LightControlValuesChanged
                => true,
            _ => false
        };
    }

    /// <summary>
    /// Returns strings for EventLog message.
    /// </summary>
    /// <remarks>
    /// Can throw exceptions. They are not handled internally
    /// </remarks>
    protected virtual string GetMessageString(LogMessage message, ILocalizationService localizationService)
    {
        // Multi-camera updates pass the stream index count, which is null when there are no
        // indexes. Log availability types pass the entry text. Boot failures show the raw text
        // without localization. All other types are localized from the type alone.
        return message.Type switch
        {
            NotificationType.MultiCameraConfigUpdated =>
                localizationService.ResolveEventLogMessageLocalization(
                    message.Type, message.StreamIndexes?.Count),
            NotificationType.LogsAvailable or
            NotificationType.LogsNotAvailable or
            NotificationType.TargetedLogsAvailable or
            NotificationType.TargetedLogsNotAvailable =>
                localizationService.ResolveEventLogMessageLocalization(
                    message.Type, message.Text),
            NotificationType.DeviceBootupFailed or
            NotificationType.DeviceBootupFailedNonRecoverable =>
                message.Text ?? string.Empty,
            _ => localizationService.ResolveEventLogMessageLocalization(message.Type)
        };
    }

    /// <summary>
    /// Stops following the device once the entry has left the log.
    /// </summary>
    public virtual void Dispose()
    {
        // This goes through the Device setter, which removes the PropertyChanged handler.
        Device = null;
    }

    private void DevicePropertyUpdated(object? sender, EventArgs eventArgs)
    {
        UpdateDeviceInfo();
    }

    protected virtual void UpdateDeviceInfo()
    {
        if (Device is not null)
        {
            DeviceName = Device.Name;
            if (Device.AvbInterfaces.Count > 0)
            {
                // Uses the interface with the lowest key, so keys 2, 0 and 5 give key 0; with no
                // interfaces, MacAddress keeps its old value.
                var minInterfaceNumber = Device.AvbInterfaces.Keys.Min();
                MacAddress = Device.AvbInterfaces[minInterfaceNumber].MacAddress;
            }
        }
    }
}
