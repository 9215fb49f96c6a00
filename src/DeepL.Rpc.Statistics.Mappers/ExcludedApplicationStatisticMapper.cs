/*
 * Maps ExcludedApplicationStatistic to event 13 with three fields: the excluded application, its
 * kind and the scenario.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class ExcludedApplicationStatisticMapper : StatisticMapper<ExcludedApplicationStatistic>
{
    protected override int EventId => 13;

    /// <summary>
    /// Null values among them are dropped from the message.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(ExcludedApplicationStatistic statistic) =>
    [
        ("excluded_application", statistic.ExcludedApplication),
        ("kind", statistic.Kind),
        ("scenario", statistic.Scenario),
    ];
}
