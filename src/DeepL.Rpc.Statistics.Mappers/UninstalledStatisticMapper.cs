/*
 * Maps UninstalledStatistic to event 46 with no fields; the message carries just the event id and
 * page name.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class UninstalledStatisticMapper : StatisticMapper<UninstalledStatistic>
{
    protected override int EventId => 46;

    protected override IEnumerable<(string Name, object? Value)> Fields(UninstalledStatistic statistic) => [];
}
