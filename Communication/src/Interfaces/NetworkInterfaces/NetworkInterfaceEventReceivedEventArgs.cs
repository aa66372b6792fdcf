using Communication.Dto.NetworkInterfaces;

namespace Communication.Interfaces.NetworkInterfaces;

/// <summary>
/// A network interface event. <see cref="Type"/> tells which payload is set; <see cref="Unknown"/>
/// carries none.
/// </summary>
public class NetworkInterfaceEventReceivedEventArgs : EventArgs
{
    /// <summary>An event of a kind this client does not handle.</summary>
    public static readonly NetworkInterfaceEventReceivedEventArgs Unknown = new();

    private NetworkInterfaceEventReceivedEventArgs()
    {
        Type = NetworkInterfaceEventType.Undefined;
    }

    /// <summary>Creates an added event.</summary>
    public NetworkInterfaceEventReceivedEventArgs(InterfaceAddedEventDto addedEvent)
    {
        Type = NetworkInterfaceEventType.Add;
        AddedEvent = addedEvent;
    }

    /// <summary>Creates a removed event.</summary>
    public NetworkInterfaceEventReceivedEventArgs(InterfaceRemovedEventDto removedEvent)
    {
        Type = NetworkInterfaceEventType.Remove;
        RemovedEvent = removedEvent;
    }

    /// <summary>Creates an updated event.</summary>
    public NetworkInterfaceEventReceivedEventArgs(InterfaceUpdatedEventDto updatedEvent)
    {
        Type = NetworkInterfaceEventType.Update;
        UpdatedEvent = updatedEvent;
    }

    /// <summary>Kind of the event.</summary>
    public NetworkInterfaceEventType Type { get; }

    /// <summary>Set for <see cref="NetworkInterfaceEventType.Add"/>.</summary>
    public InterfaceAddedEventDto? AddedEvent { get; }

    /// <summary>Set for <see cref="NetworkInterfaceEventType.Remove"/>.</summary>
    public InterfaceRemovedEventDto? RemovedEvent { get; }

    /// <summary>Set for <see cref="NetworkInterfaceEventType.Update"/>.</summary>
    public InterfaceUpdatedEventDto? UpdatedEvent { get; }
}
