namespace ControllerServiceModel.Exceptions;

/// <summary>
/// The entity is locked by another controller.
/// </summary>
public class EntityLockedException(ulong entityId) : Exception($"The entity is locked by another controller: 0x{entityId:X16}")
{
    /// <summary>The entity id.</summary>
    public ulong EntityId { get; } = entityId;
}
