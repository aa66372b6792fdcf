/*
 * Event data carrying an interface after an update; the constructor takes the concrete
 * NetworkInterface but exposes it only as INetworkInterface.
 */
using Communication.Dto.NetworkInterfaces;

namespace Model.NetworkInterfaces;

public class InterfaceUpdatedEventArgs : EventArgs
{
    public INetworkInterface UpdatedInterface { get; }

    public InterfaceUpdatedEventArgs(NetworkInterface networkInterface) 
        => UpdatedInterface = networkInterface;
}
