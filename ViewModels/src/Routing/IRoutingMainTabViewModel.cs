using ViewModels.Navigation;

namespace ViewModels.Routing;

/// <summary>
/// The routing tab: the device lists and the routing matrices.
/// </summary>
public interface IRoutingMainTabViewModel : IAppTab, INavigationAware
{
}
