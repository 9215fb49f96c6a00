/*
 * Outcome of one screen capture: cancelled, or succeeded with text, image size, confidence and
 * language.
 */
using System.Globalization;

namespace DeepL.ViewModels.Ocr;

public enum ScreenCaptureResultCase
{
    Cancelled,
    Success,
}

public sealed class ScreenCaptureResult
{
    public ScreenCaptureResultCase ResultCase { get; init; }

    /// <summary>
    /// Defaults to empty rather than null, for example on cancelled results.
    /// </summary>
    public string DetectedText { get; init; } = string.Empty;

    public int ImageWidth { get; init; }

    public int ImageHeight { get; init; }

    public float Confidence { get; init; }

    public CultureInfo? DetectedLanguage { get; init; }
}
