/*
 * Maps ViewOpenedStatistic to event 50 and adds no fields, so only the event id and page name go
 * out.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class ViewOpenedStatisticMapper : StatisticMapper<ViewOpenedStatistic>
{
    protected override int EventId => 50;

    protected override IEnumerable<(string Name, object? Value)> Fields(ViewOpenedStatistic statistic) => [];
}
