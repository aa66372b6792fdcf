namespace ControllerServiceModel.Datastore;

/// <summary>
/// Dynamic information of an output stream.
/// </summary>
public struct StreamOutputDynamicInfo
{
    /// <summary>MSRP accumulated latency (ns), used as the presentation time.</summary>
    public uint MsrpAccumulatedLatency { get; set; }
}
