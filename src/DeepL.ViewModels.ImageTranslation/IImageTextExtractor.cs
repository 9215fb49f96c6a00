/*
 * Contract for extracting text from an image file and translating it into a target language, with
 * a busy flag.
 */
using System.Threading.Tasks;

namespace DeepL.ViewModels.ImageTranslation;

internal interface IImageTextExtractor
{
    bool IsExtracting { get; }
    Task DoExtractAndTranslateTextFromImageAsync(string imageFile, System.Globalization.CultureInfo? sourceLanguage, System.Globalization.CultureInfo targetLanguage, bool triggeredByDragAndDrop = false);
}
