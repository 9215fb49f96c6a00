/*
 * Maps TranslationHistoryStatistic to event 44 with the performed action and the history item
 * count, each left out when null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class TranslationHistoryStatisticMapper : StatisticMapper<TranslationHistoryStatistic>
{
    protected override int EventId => 44;

    protected override IEnumerable<(string Name, object? Value)> Fields(TranslationHistoryStatistic statistic) =>
    [
        ("performed_action", statistic.PerformedAction),
        ("history_items_count", statistic.HistoryItemsCount),
    ];
}
