using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Session;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Statistics;

namespace DeepL.ViewModels.App;

// The App's requests: user activity keeps the session alive, the start statistic carries the feature usage
// history, and on shutdown the buffered statistics are sent.
internal sealed class AppViewModel(
    ISessionManager sessionManager,
    IEventPublisher eventPublisher,
    IFeatureUsageHistory featureUsageHistory,
    StatisticHub statisticHub) : IAppViewModel, IContainerInstance
{
    public void SignalAppActivity() => sessionManager.Signal();

    public void PublishAppStartedStatistic() =>
        eventPublisher.Publish(new AppStartedStatistic(featureUsageHistory.Records
            .Select(record => new FeatureUsageHistoryRecord(record.FeatureId, record.UserType.ToString(), record.LastUsed))
            .ToList()));

    public void FlushBufferedStatistics() => statisticHub.FlushBufferedStatistics();
}
