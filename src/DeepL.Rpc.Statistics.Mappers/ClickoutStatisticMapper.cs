/*
 * Maps ClickoutStatistic to event 7 with type, cid, campaign and visited-URL fields.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class ClickoutStatisticMapper : StatisticMapper<ClickoutStatistic>
{
    protected override int EventId => 7;

    /// <summary>
    /// utm_source is read from a static member of ClickoutStatistic, not from the given instance.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(ClickoutStatistic statistic) =>
    [
        ("type", statistic.Type),
        ("cid", statistic.Cid),
        ("utm_campaign", statistic.UtmCampaign),
        ("utm_medium", statistic.UtmMedium),
        ("utm_source", ClickoutStatistic.UtmSource),
        ("visited_url", statistic.VisitedUrl),
    ];
}
