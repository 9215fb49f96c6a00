/*
 * Maps ReinstalledStatistic to event 32; it lists no fields, so the message has only the event id
 * and page name.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class ReinstalledStatisticMapper : StatisticMapper<ReinstalledStatistic>
{
    protected override int EventId => 32;

    protected override IEnumerable<(string Name, object? Value)> Fields(ReinstalledStatistic statistic) => [];
}
