/*
 * Maps UpdateNotificationStatistic to event 47 with its Action as the single action field, left
 * out when null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class UpdateNotificationStatisticMapper : StatisticMapper<UpdateNotificationStatistic>
{
    protected override int EventId => 47;

    protected override IEnumerable<(string Name, object? Value)> Fields(UpdateNotificationStatistic statistic) =>
    [
        ("action", statistic.Action),
    ];
}
