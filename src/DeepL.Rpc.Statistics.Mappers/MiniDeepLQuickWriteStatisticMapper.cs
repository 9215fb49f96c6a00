/*
 * Maps MiniDeepLQuickWriteStatistic to event 24 with up to eight fields on action, source app and
 * language, text length, write style, error, trigger and close reason.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class MiniDeepLQuickWriteStatisticMapper : StatisticMapper<MiniDeepLQuickWriteStatistic>
{
    protected override int EventId => 24;

    /// <summary>
    /// trigger reads UserTrigger; null values are omitted.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(MiniDeepLQuickWriteStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
        ("source_app", statistic.SourceApp),
        ("source_text_length", statistic.SourceTextLength),
        ("write_style_name", statistic.WriteStyleName),
        ("source_language", statistic.SourceLanguage),
        ("write_error", statistic.WriteError),
        ("trigger", statistic.UserTrigger),
        ("close_reason", statistic.CloseReason),
    ];
}
