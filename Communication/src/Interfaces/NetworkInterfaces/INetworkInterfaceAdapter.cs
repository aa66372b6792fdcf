using Communication.Interfaces;

namespace Communication.Interfaces.NetworkInterfaces;

/// <summary>
/// Network interface events of the service's machine.
/// </summary>
public interface INetworkInterfaceAdapter : IBaseAdapter<NetworkInterfaceEventReceivedEventArgs>
{
}
