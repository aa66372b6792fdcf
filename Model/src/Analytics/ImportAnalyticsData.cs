/*
 * Import counts for ReportImport; record equality compares all five totals.
 */
namespace Model.Analytics;

public record ImportAnalyticsData(int SavedTotal, int TargetTotal, int ExpectedTotal, int MatchesByIdTotal, int MatchesByNameOnlyTotal);
