/*
 * Maps ClosedStatistic to event 8; its Process is the only field, sent as process and omitted when
 * null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class ClosedStatisticMapper : StatisticMapper<ClosedStatistic>
{
    protected override int EventId => 8;

    protected override IEnumerable<(string Name, object? Value)> Fields(ClosedStatistic statistic) =>
    [
        ("process", statistic.Process),
    ];
}
