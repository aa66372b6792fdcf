namespace ControllerServiceModel.Datastore;

/// <summary>
/// Source of stream names, formats and dynamic information.
/// </summary>
public interface IAvdeccStreamInfoProvider
{
    /// <summary>Raised when an input stream is renamed.</summary>
    event EventHandler<StreamNameChangedEvent>? InputStreamNameChanged;

    /// <summary>Raised when an output stream is renamed.</summary>
    event EventHandler<StreamNameChangedEvent>? OutputStreamNameChanged;

    /// <summary>Raised when the format of an input stream changes.</summary>
    event EventHandler<StreamCurrentFormatChangedEvent>? InputStreamFormatChanged;

    /// <summary>Raised when the format of an output stream changes.</summary>
    event EventHandler<StreamCurrentFormatChangedEvent>? OutputStreamFormatChanged;

    /// <summary>Raised when the dynamic information of an input stream changes.</summary>
    event EventHandler<StreamInputDynamicInfoChangedEvent>? InputStreamDynamicInfoChanged;

    /// <summary>Raised when the dynamic information of an output stream changes.</summary>
    event EventHandler<StreamOutputDynamicInfoChangedEvent>? OutputStreamDynamicInfoChanged;

    /// <summary>Raised when the MSRP latency error of an input stream changes.</summary>
    event EventHandler<StreamMsrpLatencyErrorChangedEvent>? InputStreamMSRPErrorChanged;

    /// <summary>Raised with the entity id when an entity comes online.</summary>
    event EventHandler<ulong>? EntityOnline;

    /// <summary>Raised with the entity id when an entity goes offline.</summary>
    event EventHandler<ulong>? EntityOffline;
}
