/*
 * Maps ExternalStatistic to event 14, passing its Payload as the single payload field, turned to
 * text by Format according to its runtime type.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class ExternalStatisticMapper : StatisticMapper<ExternalStatistic>
{
    protected override int EventId => 14;

    protected override IEnumerable<(string Name, object? Value)> Fields(ExternalStatistic statistic) =>
    [
        ("payload", statistic.Payload),
    ];
}
