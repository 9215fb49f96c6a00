/*
 * Maps UserBadgeMenuStatistic to event 48, sending Item under the key item unless it is null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class UserBadgeMenuStatisticMapper : StatisticMapper<UserBadgeMenuStatistic>
{
    protected override int EventId => 48;

    protected override IEnumerable<(string Name, object? Value)> Fields(UserBadgeMenuStatistic statistic) =>
    [
        ("item", statistic.Item),
    ];
}
