namespace Communication.Interfaces.NetworkInterfaces;

/// <summary>
/// Kind of a network interface event; Undefined marks events this client does not handle.
/// </summary>
public enum NetworkInterfaceEventType
{
    Undefined,
    Add,
    Remove,
    Update
}
