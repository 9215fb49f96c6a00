using System.Globalization;

namespace DeepL.ViewModels.Ocr.Display;

// Finds the text in an image (OCR), trying each of the given languages and keeping the most confident result.
public interface IImageTextDetector<TSource>
{
    Task<ImageTextDetectionResult> DetectTextFromImageAsync(TSource source, IEnumerable<CultureInfo> detectionLanguages, CancellationToken cancellationToken = default);
}
