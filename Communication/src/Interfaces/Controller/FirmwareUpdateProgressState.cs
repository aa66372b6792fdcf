namespace Communication.Interfaces.Controller;

/// <summary>
/// State of a firmware upgrade. The names after Complete are the view models' names: aliases of the
/// states the service reports, except SuccessRebootAdvised, which no service state produces.
/// </summary>
public enum FirmwareUpdateProgressState
{
    Starting,
    StartError,
    Uploading,
    UploadError,
    Storing,
    StoreError,
    Complete,
    SuccessRebootAdvised,
    ErrorInvalidFirmware = StartError,
    DeviceSpecificError = StoreError,
    Writing = Storing,
    Success = Complete
}
