/*
 * Maps AppQuitStatistic to event 2; with no fields listed, only the event id and page name are
 * set.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class AppQuitStatisticMapper : StatisticMapper<AppQuitStatistic>
{
    protected override int EventId => 2;

    protected override IEnumerable<(string Name, object? Value)> Fields(AppQuitStatistic statistic) => [];
}
