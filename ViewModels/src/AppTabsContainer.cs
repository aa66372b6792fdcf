/*
 * Holds the four main tab view models passed to the constructor and exposes them one by one and as
 * a single read-only collection of IAppTab.
 */
using ViewModels.Devices;
using ViewModels.Network;
using ViewModels.Overview;
using ViewModels.Routing;

namespace ViewModels
{
    public class AppTabsContainer
    {
        public AppTabsContainer(IOverviewMainTabViewModel overviewTab,
                                IRoutingMainTabViewModel routingTab,
                                IDevicesMainTabViewModel devicesTab,
                                INetworkMainTabViewModel networkTab)
        {
            OverviewTabViewModel = overviewTab;
            RoutingTabViewModel = routingTab;
            DevicesTabViewModel = devicesTab;
            NetworkTabViewModel = networkTab;
        }

        public IOverviewMainTabViewModel OverviewTabViewModel { get; }
        public IRoutingMainTabViewModel RoutingTabViewModel { get; }
        public IDevicesMainTabViewModel DevicesTabViewModel { get; }
        public INetworkMainTabViewModel NetworkTabViewModel { get; }

        /// <summary>
        /// Builds a new array on every read, always in the order overview, routing, devices,
        /// network, so each caller gets its own collection.
        /// </summary>
        public IReadOnlyCollection<IAppTab> AsCollection =>
            new IAppTab[] { OverviewTabViewModel, RoutingTabViewModel, DevicesTabViewModel, NetworkTabViewModel };
    }
}
