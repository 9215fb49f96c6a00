/*
 * Maps B2BBlockUsageWallStatistic to event 5, sending only its UserAction as user_action, which is
 * dropped when null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class B2BBlockUsageWallStatisticMapper : StatisticMapper<B2BBlockUsageWallStatistic>
{
    protected override int EventId => 5;

    protected override IEnumerable<(string Name, object? Value)> Fields(B2BBlockUsageWallStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
    ];
}
