/*
 * Maps AppStartedStatistic to event 3; UsageHistory goes out as feature_usage_history, turned to
 * text by the base class's Format according to its runtime type.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class AppStartedStatisticMapper : StatisticMapper<AppStartedStatistic>
{
    protected override int EventId => 3;

    protected override IEnumerable<(string Name, object? Value)> Fields(AppStartedStatistic statistic) =>
    [
        ("feature_usage_history", statistic.UsageHistory),
    ];
}
