/*
 * Maps SurveyStatistic to event 37 with its Type as the single type field, omitted when null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class SurveyStatisticMapper : StatisticMapper<SurveyStatistic>
{
    protected override int EventId => 37;

    protected override IEnumerable<(string Name, object? Value)> Fields(SurveyStatistic statistic) =>
    [
        ("type", statistic.Type),
    ];
}
