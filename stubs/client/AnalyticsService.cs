// Stands in for the analytics service: nothing leaves the machine; each report is written to the
// log at Debug level.
using System.Collections.Immutable;
using Communication.Interfaces.MessageCenter;
using Model;
using Model.Analytics;
using NLog;

namespace ClientStubs;

/// <summary>
/// Analytics that keeps every report on this machine, in the log.
/// </summary>
public class AnalyticsService : IAnalyticsService
{
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    /// <inheritdoc/>
    public void Initialize() => _logger.Debug("Initialize");

    /// <inheritdoc/>
    public void EndSession() => _logger.Debug("EndSession");

    /// <inheritdoc/>
    public void ReportClearMessageLogs() => _logger.Debug("ReportClearMessageLogs");

    /// <inheritdoc/>
    public void ReportSaveMessageLogs() => _logger.Debug("ReportSaveMessageLogs");

    /// <inheritdoc/>
    public void ReportConnectStreamOverviewTab() => _logger.Debug("ReportConnectStreamOverviewTab");

    /// <inheritdoc/>
    public void ReportConnectStreamRoutingTab(int listenersCount) => _logger.Debug("ReportConnectStreamRoutingTab {0}", listenersCount);

    /// <inheritdoc/>
    public void ReportEditTalkerMappings() => _logger.Debug("ReportEditTalkerMappings");

    /// <inheritdoc/>
    public void CollectPrimaryNetworkDiameter(int primaryNetworkDiameter) => _logger.Debug("CollectPrimaryNetworkDiameter {0}", primaryNetworkDiameter);

    /// <inheritdoc/>
    public void CollectSecondaryNetworkDiameter(int secondaryNetworkDiameter) => _logger.Debug("CollectSecondaryNetworkDiameter {0}", secondaryNetworkDiameter);

    /// <inheritdoc/>
    public void CollectDevices(ImmutableList<Device> devices) => _logger.Debug("CollectDevices {0}", devices.Count);

    /// <inheritdoc/>
    public void ReportIdentify(ApplicationPlace identifyPlace) => _logger.Debug("ReportIdentify {0}", identifyPlace);

    /// <inheritdoc/>
    public void ReportUpdateNewVersionAvailable() => _logger.Debug("ReportUpdateNewVersionAvailable");

    /// <inheritdoc/>
    public void ReportUpdateNewVersionAvailableClicked() => _logger.Debug("ReportUpdateNewVersionAvailableClicked");

    /// <inheritdoc/>
    public void ReportUpdateInstallClicked() => _logger.Debug("ReportUpdateInstallClicked");

    /// <inheritdoc/>
    public void ReportUpdateCheckUpdate() => _logger.Debug("ReportUpdateCheckUpdate");

    /// <inheritdoc/>
    public void ReportUpdatePromptButtonClick(UpdatePromptButton buttonClicked) => _logger.Debug("ReportUpdatePromptButtonClick {0}", buttonClicked);

    /// <inheritdoc/>
    public void ReportOpenAboutDialog() => _logger.Debug("ReportOpenAboutDialog");

    /// <inheritdoc/>
    public void ReportOpenHelpDialog() => _logger.Debug("ReportOpenHelpDialog");

    /// <inheritdoc/>
    public void ReportEventLogCounterResetClicked() => _logger.Debug("ReportEventLogCounterResetClicked");

    /// <inheritdoc/>
    public void ReportFeedbackClose(int characters) => _logger.Debug("ReportFeedbackClose {0}", characters);

    /// <inheritdoc/>
    public void ReportView(ApplicationPlace place) => _logger.Debug("ReportView {0}", place);

    /// <inheritdoc/>
    public void ReportSelectClockDomainLeaderFailed() => _logger.Debug("ReportSelectClockDomainLeaderFailed");

    /// <inheritdoc/>
    public void ReportNpcapVersion(string npcapVersion, bool serviceRunning) => _logger.Debug("ReportNpcapVersion {0} {1}", npcapVersion, serviceRunning);

    /// <inheritdoc/>
    public void ReportImport(ImportAnalyticsData analyticsData) => _logger.Debug("ReportImport {0}", analyticsData);

    /// <inheritdoc/>
    public void ReportExport(int deviceNumber) => _logger.Debug("ReportExport {0}", deviceNumber);

    /// <inheritdoc/>
    public void ReportNavigation(ApplicationPlace origin, ApplicationPlace target) => _logger.Debug("ReportNavigation {0} {1}", origin, target);

    /// <inheritdoc/>
    public void ReportDeviceFirmwareUpgrade(FirmwareUpgradeAnalyticsEvent analyticsEvent) => _logger.Debug("ReportDeviceFirmwareUpgrade {0}", analyticsEvent);

    /// <inheritdoc/>
    public void ReportMessageCenterNavigation(NotificationType notificationType) => _logger.Debug("ReportMessageCenterNavigation {0}", notificationType);

    /// <inheritdoc/>
    public void ReportTeachingTipAction(string teachingTip, string action) => _logger.Debug("ReportTeachingTipAction {0} {1}", teachingTip, action);

    /// <inheritdoc/>
    public void ReportOverviewSortingChange(string sortingName, bool isAscending) => _logger.Debug("ReportOverviewSortingChange {0} {1}", sortingName, isAscending);
}
