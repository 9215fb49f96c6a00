/*
 * Maps PdfFileDroppedStatistic to event 31 with no fields; only the event id and page name
 * describe it.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class PdfFileDroppedStatisticMapper : StatisticMapper<PdfFileDroppedStatistic>
{
    protected override int EventId => 31;

    protected override IEnumerable<(string Name, object? Value)> Fields(PdfFileDroppedStatistic statistic) => [];
}
