/*
 * Steps of a device firmware upgrade passed to ReportDeviceFirmwareUpgrade; the last four names
 * alias earlier values.
 */
namespace Model.Analytics;


public enum FirmwareUpgradeAnalyticsEvent
{
	SelectFile,
	Start,
	Abort,
	Success,
	Failure,
	FinishedWithRebootAdvised,
	Attempt = SelectFile,
	StartInvoked = Start,
	AbortInvoked = Abort,
	Finished = Success
}
