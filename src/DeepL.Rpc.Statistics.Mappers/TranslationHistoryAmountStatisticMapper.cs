/*
 * Maps TranslationHistoryAmountStatistic to event 41 with the number of history items and their
 * character count.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class TranslationHistoryAmountStatisticMapper : StatisticMapper<TranslationHistoryAmountStatistic>
{
    protected override int EventId => 41;

    /// <summary>
    /// Both are skipped when null.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(TranslationHistoryAmountStatistic statistic) =>
    [
        ("history_item_count", statistic.HistoryItemCount),
        ("history_character_count", statistic.HistoryCharacterCount),
    ];
}
