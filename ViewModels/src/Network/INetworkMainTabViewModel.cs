namespace ViewModels.Network;

/// <summary>
/// The network tab: the status view and the configuration view.
/// </summary>
public interface INetworkMainTabViewModel : IAppTab
{
}
