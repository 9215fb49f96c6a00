/*
 * Maps MiniDeepLQuickTranslateStatistic to event 23 with up to ten fields covering action,
 * languages, source app, text lengths, error, trigger and close reason.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class MiniDeepLQuickTranslateStatisticMapper : StatisticMapper<MiniDeepLQuickTranslateStatistic>
{
    protected override int EventId => 23;

    /// <summary>
    /// Keys need not match property names (trigger reads UserTrigger); a null value, such as a null
    /// NewTargetLanguage, omits its key.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(MiniDeepLQuickTranslateStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
        ("target_language", statistic.TargetLanguage),
        ("source_app", statistic.SourceApp),
        ("source_text_length", statistic.SourceTextLength),
        ("target_text_length", statistic.TargetTextLength),
        ("new_target_language", statistic.NewTargetLanguage),
        ("source_language", statistic.SourceLanguage),
        ("translation_error", statistic.TranslationError),
        ("trigger", statistic.UserTrigger),
        ("close_reason", statistic.CloseReason),
    ];
}
