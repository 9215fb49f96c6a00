/*
 * Maps InactiveSubscriptionStatistic to event 19 with UserAction as its only field, left out when
 * null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class InactiveSubscriptionStatisticMapper : StatisticMapper<InactiveSubscriptionStatistic>
{
    protected override int EventId => 19;

    protected override IEnumerable<(string Name, object? Value)> Fields(InactiveSubscriptionStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
    ];
}
