namespace ControllerServiceModel.Exceptions;

/// <summary>
/// A stream of the entity is running.
/// </summary>
public class StreamIsRunningException(ulong entityId) : Exception($"A stream of the entity is running: 0x{entityId:X16}")
{
    /// <summary>The entity id.</summary>
    public ulong EntityId { get; } = entityId;
}
