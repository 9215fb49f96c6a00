/*
 * Records the start and the success of text detection on a captured image, with the view kind
 * fixed to CaptureScreen.
 */
using System.Globalization;

namespace DeepL.Models.Statistics.Domain;

/// <summary>
/// Image size and detection languages are required. Character count, confidence and OCR language
/// default to null, so a TextDetectionStarted event can be built without them.
/// </summary>
public class ImageTextDetectionStatistic(
    ImageTextDetectionStatistic.Action action,
    ImageTextDetectionStatistic.Trigger trigger,
    int imageWidth,
    int imageHeight,
    CultureInfo[] detectionLanguages,
    int? characterCount = null,
    float? confidence = null,
    CultureInfo? ocrLanguage = null
    ) : ViewTrackingStatistic(ViewOpenedKind.CaptureScreen)
{
    public enum Action
    {
        TextDetectionStarted,
        TextDetectionSuccessful
    }

    public enum Trigger
    {
        Unspecified,
        Shortcut,
        Translator,
        ImageTranslation,
        ImageTranslationFailed,
        TrayIcon
    }

    public Action UserAction { get; } = action;
    public Trigger UserTrigger { get; } = trigger;
    public int ImageWidth { get; } = imageWidth;
    public int ImageHeight { get; } = imageHeight;
    /// <summary>
    /// Stores the caller's array reference, so later changes to that array are visible here.
    /// </summary>
    public CultureInfo[] DetectionLanguages { get; } = detectionLanguages;
    public int? CharacterCount { get; } = characterCount;
    public CultureInfo? OcrLanguage { get; } = ocrLanguage;
    public float? Confidence { get; } = confidence;
}
