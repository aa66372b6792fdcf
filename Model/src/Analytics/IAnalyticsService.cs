/*
 * Declares the analytics calls the application makes. Initialize and EndSession mark the session,
 * Report methods record single user actions or views, and Collect methods hand over measured
 * network state such as network diameters and the device list. Places, buttons and upgrade steps
 * are passed as the enums in this namespace, and import outcomes as an ImportAnalyticsData record.
 */
using System.Collections.Immutable;
using Communication.Interfaces.MessageCenter;


namespace Model.Analytics;

public interface IAnalyticsService
{
	void Initialize();

	void EndSession();

	void ReportClearMessageLogs();

	void ReportSaveMessageLogs();

	void ReportConnectStreamOverviewTab();

	void ReportConnectStreamRoutingTab(int listenersCount);

	void ReportEditTalkerMappings();

	void CollectPrimaryNetworkDiameter(int primaryNetworkDiameter);

	void CollectSecondaryNetworkDiameter(int secondaryNetworkDiameter);

	/// <summary>
	/// The list is immutable, so the caller's snapshot cannot change while it is being read.
	/// </summary>
	void CollectDevices(ImmutableList<Device> devices);

	void ReportIdentify(ApplicationPlace identifyPlace);

	void ReportUpdateNewVersionAvailable();

	void ReportUpdateNewVersionAvailableClicked();

	void ReportUpdateInstallClicked();

	void ReportUpdateCheckUpdate();

	void ReportUpdatePromptButtonClick(UpdatePromptButton buttonClicked);

	void ReportOpenAboutDialog();

	void ReportOpenHelpDialog();

	void ReportEventLogCounterResetClicked();

	/// <summary>
	/// Only a character count is passed, not the feedback text.
	/// </summary>
	void ReportFeedbackClose(int characters);

	void ReportView(ApplicationPlace place);

	void ReportSelectClockDomainLeaderFailed();

	void ReportNpcapVersion(string npcapVersion, bool serviceRunning);

	void ReportImport(ImportAnalyticsData analyticsData);

	void ReportExport(int deviceNumber);

	void ReportNavigation(ApplicationPlace origin, ApplicationPlace target);

	void ReportDeviceFirmwareUpgrade(FirmwareUpgradeAnalyticsEvent analyticsEvent);

	void ReportMessageCenterNavigation(NotificationType notificationType);

	void ReportTeachingTipAction(string teachingTip, string action);

	void ReportOverviewSortingChange(string sortingName, bool isAscending);
}
