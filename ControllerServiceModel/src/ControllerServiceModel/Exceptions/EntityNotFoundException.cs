namespace ControllerServiceModel.Exceptions;

/// <summary>
/// The entity is not discovered.
/// </summary>
public class EntityNotFoundException(ulong entityId) : Exception($"The entity is not discovered: 0x{entityId:X16}")
{
    /// <summary>The entity id.</summary>
    public ulong EntityId { get; } = entityId;
}
