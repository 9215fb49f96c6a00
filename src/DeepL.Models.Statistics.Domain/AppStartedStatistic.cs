/*
 * Carries feature usage records for a start event; each record holds a feature, a user type and
 * when that feature was last used.
 */
namespace DeepL.Models.Statistics.Domain;

public record FeatureUsageHistoryRecord(string Feature, string UserType, DateTimeOffset LastUsed);

public class AppStartedStatistic() : Statistic()
{
    public AppStartedStatistic(List<FeatureUsageHistoryRecord> usageHistory) : this()
    {
        UsageHistory = usageHistory;
    }

    /// <summary>
    /// Starts as an empty list; the list-taking constructor replaces it with the caller's own list
    /// reference.
    /// </summary>
    public List<FeatureUsageHistoryRecord> UsageHistory { get; } = [];
}
