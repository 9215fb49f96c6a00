/*
 * Maps InstalledStatistic to event 21 and adds no fields, leaving only the event id and page name.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class InstalledStatisticMapper : StatisticMapper<InstalledStatistic>
{
    protected override int EventId => 21;

    protected override IEnumerable<(string Name, object? Value)> Fields(InstalledStatistic statistic) => [];
}
