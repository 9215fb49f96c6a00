/*
 * Maps LocalNotificationStatistic to event 22 with its topic and kind, each formatted by runtime
 * type and dropped when null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class LocalNotificationStatisticMapper : StatisticMapper<LocalNotificationStatistic>
{
    protected override int EventId => 22;

    protected override IEnumerable<(string Name, object? Value)> Fields(LocalNotificationStatistic statistic) =>
    [
        ("topic", statistic.Topic),
        ("kind", statistic.Kind),
    ];
}
