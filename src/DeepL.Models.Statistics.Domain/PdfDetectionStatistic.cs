/*
 * Records PDF detection results, the character and page counts plus OCR languages, attributed to
 * the Translator view.
 */
using System.Globalization;

namespace DeepL.Models.Statistics.Domain;

public class PdfDetectionStatistic(int charCount, int pageCount, IEnumerable<CultureInfo> ocrLanguages) : ViewTrackingStatistic(ViewOpenedKind.Translator)
{
    public int CharacterCount { get; } = charCount;
    public int PageCount { get; } = pageCount;
    /// <summary>
    /// The sequence is kept as passed, so a lazy one is evaluated each time it is read.
    /// </summary>
    public IEnumerable<CultureInfo> OcrLanguages { get; } = ocrLanguages;
}
