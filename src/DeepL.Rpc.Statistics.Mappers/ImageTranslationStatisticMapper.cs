/*
 * Maps ImageTranslationStatistic to event 18 with eight fields on the action, trigger, error,
 * file, languages and detected text length.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class ImageTranslationStatisticMapper : StatisticMapper<ImageTranslationStatistic>
{
    protected override int EventId => 18;

    /// <summary>
    /// The trigger key reads UserTrigger; each null value drops its key, so the field count varies
    /// between messages.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(ImageTranslationStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
        ("trigger", statistic.UserTrigger),
        ("error", statistic.Error),
        ("file_extension", statistic.FileExtension),
        ("file_size_bytes", statistic.FileSizeBytes),
        ("selected_source_language", statistic.SelectedSourceLanguage),
        ("selected_target_language", statistic.SelectedTargetLanguage),
        ("detected_text_length", statistic.DetectedTextLength),
    ];
}
