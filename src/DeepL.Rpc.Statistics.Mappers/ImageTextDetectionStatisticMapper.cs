/*
 * Maps ImageTextDetectionStatistic to event 17 with eight fields on the action, trigger, image
 * size, languages, character count and confidence.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class ImageTextDetectionStatisticMapper : StatisticMapper<ImageTextDetectionStatistic>
{
    protected override int EventId => 17;

    /// <summary>
    /// Numeric values are written with the invariant culture: a Confidence of 0.85 gives "0.85"
    /// under any locale.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(ImageTextDetectionStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
        ("trigger", statistic.UserTrigger),
        ("image_width", statistic.ImageWidth),
        ("image_height", statistic.ImageHeight),
        ("detection_languages", statistic.DetectionLanguages),
        ("character_count", statistic.CharacterCount),
        ("ocr_language", statistic.OcrLanguage),
        ("confidence", statistic.Confidence),
    ];
}
