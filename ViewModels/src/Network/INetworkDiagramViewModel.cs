namespace ViewModels.Network;

/// <summary>
/// The diagram of the gPTP paths between the devices.
/// </summary>
public interface INetworkDiagramViewModel
{
}
