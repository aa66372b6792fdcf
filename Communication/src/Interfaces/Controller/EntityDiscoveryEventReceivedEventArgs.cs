using Communication.Dto.Controller;

namespace Communication.Interfaces.Controller;

/// <summary>
/// An entity came online, changed or went offline. Exactly one payload is set, none for
/// <see cref="Unknown"/>.
/// </summary>
public class EntityDiscoveryEventReceivedEventArgs : EventArgs
{
    /// <summary>An event of a kind this client does not handle.</summary>
    public static readonly EntityDiscoveryEventReceivedEventArgs Unknown = new();

    private EntityDiscoveryEventReceivedEventArgs()
    {
    }

    /// <summary>Creates an online event.</summary>
    public EntityDiscoveryEventReceivedEventArgs(EntityOnlineEventDto entityOnlineEvent) => EntityOnlineEvent = entityOnlineEvent;

    /// <summary>Creates an update event.</summary>
    public EntityDiscoveryEventReceivedEventArgs(EntityUpdatedEventDto entityUpdatedEvent) => EntityUpdatedEvent = entityUpdatedEvent;

    /// <summary>Creates an offline event.</summary>
    public EntityDiscoveryEventReceivedEventArgs(EntityOfflineEventDto entityOfflineEvent) => EntityOfflineEvent = entityOfflineEvent;

    /// <summary>Set for an online event.</summary>
    public EntityOnlineEventDto? EntityOnlineEvent { get; }

    /// <summary>Set for an update event.</summary>
    public EntityUpdatedEventDto? EntityUpdatedEvent { get; }

    /// <summary>Set for an offline event.</summary>
    public EntityOfflineEventDto? EntityOfflineEvent { get; }
}
