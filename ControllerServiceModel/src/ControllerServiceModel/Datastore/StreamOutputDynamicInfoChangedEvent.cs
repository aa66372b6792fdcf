namespace ControllerServiceModel.Datastore;

/// <summary>
/// New dynamic information of an output stream.
/// </summary>
public class StreamOutputDynamicInfoChangedEvent
{
    /// <summary>Entity id.</summary>
    public ulong EntityId { get; init; }

    /// <summary>Output stream index.</summary>
    public ushort StreamIndex { get; init; }

    /// <summary>The dynamic information.</summary>
    public StreamOutputDynamicInfo DynamicInfo { get; init; }
}
