/*
 * Maps PdfDetectionStatistic to event 30 with character count, page count and OCR languages.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class PdfDetectionStatisticMapper : StatisticMapper<PdfDetectionStatistic>
{
    protected override int EventId => 30;

    /// <summary>
    /// If OcrLanguages holds CultureInfo values, they are joined by commas, e.g. "en-US,de-DE".
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(PdfDetectionStatistic statistic) =>
    [
        ("character_count", statistic.CharacterCount),
        ("page_count", statistic.PageCount),
        ("ocr_languages", statistic.OcrLanguages),
    ];
}
