/*
 * Maps TabPromotionBannerStatistic to event 39 with the tab and the user action, each omitted from
 * the message when null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class TabPromotionBannerStatisticMapper : StatisticMapper<TabPromotionBannerStatistic>
{
    protected override int EventId => 39;

    protected override IEnumerable<(string Name, object? Value)> Fields(TabPromotionBannerStatistic statistic) =>
    [
        ("tab", statistic.Tab),
        ("user_action", statistic.UserAction),
    ];
}
