/*
 * Maps MiniDeepLWindowStatistic to event 25 with the user action, close and open reasons, and
 * page.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class MiniDeepLWindowStatisticMapper : StatisticMapper<MiniDeepLWindowStatistic>
{
    protected override int EventId => 25;

    /// <summary>
    /// This page is a field read from MiniDeepLPage, separate from the message's PageName set by
    /// Map.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(MiniDeepLWindowStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
        ("close_reason", statistic.CloseReason),
        ("open_reason", statistic.OpenReason),
        ("page", statistic.MiniDeepLPage),
    ];
}
