namespace ControllerServiceModel.Datastore.Model;

/// <summary>
/// Steps of a firmware upgrade. The short names are aliases of the step they report.
/// </summary>
public enum FirmwareUpgradeProgressState
{
    /// <summary>Starting the upload operation.</summary>
    StartedStartUploadMemoryObject,
    /// <summary>Starting.</summary>
    Starting = StartedStartUploadMemoryObject,
    /// <summary>The entity refused to start the upload.</summary>
    FinishedStartUploadMemoryObject,
    /// <summary>Start failed.</summary>
    StartError = FinishedStartUploadMemoryObject,
    /// <summary>Writing the image.</summary>
    StartedWriteDeviceMemory,
    /// <summary>Uploading.</summary>
    Uploading = StartedWriteDeviceMemory,
    /// <summary>Writing the image failed.</summary>
    ErrorWriteDeviceMemory,
    /// <summary>Upload failed.</summary>
    UploadError = ErrorWriteDeviceMemory,
    /// <summary>Image written, being stored.</summary>
    FinishedWriteDeviceMemory,
    /// <summary>Storing.</summary>
    Storing = FinishedWriteDeviceMemory,
    /// <summary>Storing failed.</summary>
    Error,
    /// <summary>Storing failed.</summary>
    StoreError = Error,
    /// <summary>Upgrade done.</summary>
    Finished,
    /// <summary>Complete.</summary>
    Complete = Finished,
}
