/*
 * Maps TranslationHistoryClickStatistic to event 43 with the entry's lifetime and position and
 * both texts' character counts.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class TranslationHistoryClickStatisticMapper : StatisticMapper<TranslationHistoryClickStatistic>
{
    protected override int EventId => 43;

    /// <summary>
    /// A TimeSpan EntryLifetime goes out as whole milliseconds: 90 s gives "90000".
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(TranslationHistoryClickStatistic statistic) =>
    [
        ("entry_lifetime_ms", statistic.EntryLifetime),
        ("entry_position", statistic.EntryPosition),
        ("source_text_character_count", statistic.SourceTextCharacterCount),
        ("target_text_character_count", statistic.TargetTextCharacterCount),
    ];
}
