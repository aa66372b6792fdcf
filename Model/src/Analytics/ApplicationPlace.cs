/*
 * Lists the places in the application that analytics calls such as ReportView and ReportNavigation
 * refer to. The first nine members take the values 0 to 8, and every later name is an alias of one
 * of them.
 */
namespace Model.Analytics;

public enum ApplicationPlace
{
	OverviewTab,
	RoutingTab,
	RoutingTabListeners,
	RoutingTabTalkers,
	DevicesTab,
	NetworkTab,
	ImportDialog,
	MessageCenter,
	RoutingTablePage,
	/// <summary>
	/// An alias has the same value as its target, so a switch cannot use an alias and its target as
	/// separate case labels.
	/// </summary>
	Overview = OverviewTab,
	OverviewPage = OverviewTab,
	RoutingUdcPage = RoutingTab,
	RoutingSection = RoutingTab,
	RoutingListeners = RoutingTab,
	ListenerSection = RoutingTab,
	RoutingAliasPage = RoutingTabListeners,
	RoutingArpcPage = RoutingTabTalkers,
	RoutingTalkers = RoutingTabTalkers,
	TalkerSection = RoutingTabTalkers,
	Routing = RoutingTabTalkers,
	Devices = DevicesTab,
	DevicesPage = DevicesTab,
	DeviceTab = DevicesTab,
	Network = NetworkTab,
	NetworkPage = NetworkTab,
	NetworkConfiguration = NetworkTab,
	Import = ImportDialog,
	TorvimexLogsPanel = MessageCenter
}
