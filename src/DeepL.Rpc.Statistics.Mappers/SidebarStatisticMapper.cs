/*
 * Maps SidebarStatistic to event 34 with the user action and the history and favorite item counts.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class SidebarStatisticMapper : StatisticMapper<SidebarStatistic>
{
    protected override int EventId => 34;

    /// <summary>
    /// Numeric counts are written with the invariant culture; null values are skipped.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(SidebarStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
        ("history_item_count", statistic.HistoryItemCount),
        ("favorite_item_count", statistic.FavoriteItemCount),
    ];
}
