namespace Model.Analytics;

/// <summary>
/// OverviewTab is the zero value and is what an unset place reads as.
/// </summary>
public enum ApplicationPlace
{
	OverviewTab,
	RoutingTab,
	RoutingTabListeners,
	RoutingTabTalkers,
	DevicesTab,
	NetworkTab,
	ImportDialog,
	MessageCenter
}
