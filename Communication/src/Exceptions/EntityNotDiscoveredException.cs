namespace Communication.Exceptions;

/// <summary>
/// The service refused a call because the entity is not discovered by the controller.
/// </summary>
public class EntityNotDiscoveredException : CommunicationException
{
    /// <summary>
    /// Creates the exception for the entity, with the message given by the service.
    /// </summary>
    public EntityNotDiscoveredException(ulong entityId, string message) : base(message)
    {
        EntityId = entityId;
    }

    /// <summary>
    /// The entity the call was about.
    /// </summary>
    public ulong EntityId { get; }
}
