namespace ControllerServiceModel.Datastore;

/// <summary>
/// New dynamic information of an input stream.
/// </summary>
public class StreamInputDynamicInfoChangedEvent
{
    /// <summary>Entity id.</summary>
    public ulong EntityId { get; init; }

    /// <summary>Input stream index.</summary>
    public ushort StreamIndex { get; init; }

    /// <summary>The dynamic information.</summary>
    public StreamInputDynamicInfo DynamicInfo { get; init; }
}
