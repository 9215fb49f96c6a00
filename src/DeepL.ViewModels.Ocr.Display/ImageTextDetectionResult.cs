/*
 * Result of text detection in an image; instances come only from Success or Failed.
 */
using System.Globalization;

namespace DeepL.ViewModels.Ocr.Display;

public sealed class ImageTextDetectionResult
{
    public bool IsSuccess { get; }

    public IReadOnlyList<string> Texts { get; }

    // The language whose detection was the most confident
    public CultureInfo UsedLanguage { get; }

    public float Confidence { get; }

    private ImageTextDetectionResult(bool isSuccess, IReadOnlyList<string> texts, CultureInfo usedLanguage, float confidence)
    {
        IsSuccess = isSuccess;
        Texts = texts;
        UsedLanguage = usedLanguage;
        Confidence = confidence;
    }

    public static ImageTextDetectionResult Success(IReadOnlyList<string> texts, CultureInfo usedLanguage, float confidence) =>
        new(true, texts, usedLanguage, confidence);

    /// <summary>
    /// A failure has no texts, the invariant culture as language and zero confidence, so callers
    /// check IsSuccess before using those values.
    /// </summary>
    public static ImageTextDetectionResult Failed() => new(false, [], CultureInfo.InvariantCulture, 0);
}
