/*
 * Maps CopyStatistic to event 9 with trigger and selection fields, each left out when its value is
 * null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class CopyStatisticMapper : StatisticMapper<CopyStatistic>
{
    protected override int EventId => 9;

    protected override IEnumerable<(string Name, object? Value)> Fields(CopyStatistic statistic) =>
    [
        ("trigger", statistic.Trigger),
        ("selection", statistic.Selection),
    ];
}
