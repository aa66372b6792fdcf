namespace Model.Analytics;

/// <summary>
/// Counts from one import, passed whole to IAnalyticsService.ReportImport.
/// </summary>
public record ImportAnalyticsData(int SavedPresetCount, int MissingPhisicalDevicesCount, int NotSavedOnlineDevicesCount, int MatchesByEntityId, int MatchesByEntityModelId);
