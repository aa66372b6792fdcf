namespace Communication.Exceptions;

/// <summary>
/// The service refused a call because the entity is locked by another controller.
/// </summary>
public class EntityLockedException : CommunicationException
{
    /// <summary>
    /// Creates the exception for the entity, with the message given by the service.
    /// </summary>
    public EntityLockedException(ulong entityId, string message) : base(message)
    {
        EntityId = entityId;
    }

    /// <summary>
    /// The entity the call was about.
    /// </summary>
    public ulong EntityId { get; }
}
