using System.Globalization;

namespace DeepL.ViewModels.Ocr;

// What a screen capture gave: the text recognised in the selected region and the language it was read in.
public sealed class ScreenCaptureResult
{
    public ScreenCaptureResultCase ResultCase { get; init; }

    public string DetectedText { get; init; } = string.Empty;

    public CultureInfo? DetectedLanguage { get; init; }

    public int ImageWidth { get; init; }

    public int ImageHeight { get; init; }

    public float Confidence { get; init; }
}
