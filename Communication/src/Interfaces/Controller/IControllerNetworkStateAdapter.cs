using Communication.Interfaces;

namespace Communication.Interfaces.Controller;

/// <summary>
/// Controller state events and the choice of network interface per controller index.
/// </summary>
public interface IControllerNetworkStateAdapter : IBaseAdapter<ControllerEventReceivedEventArgs>
{
    /// <summary>Sets the interface id used by each controller index (0 primary, 1 secondary).</summary>
    Task SetNetworkInterfaces(Dictionary<uint, string> interfacesId);
}
