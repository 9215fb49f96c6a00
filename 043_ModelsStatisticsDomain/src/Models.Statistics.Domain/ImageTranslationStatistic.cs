using System.Globalization;

namespace DeepL.Models.Statistics.Domain;

public class ImageTranslationStatistic(
    ImageTranslationStatistic.Action userAction,
    ImageTranslationStatistic.Trigger userTrigger = ImageTranslationStatistic.Trigger.Unspecified,
    ImageTranslationStatistic.ErrorCase error = ImageTranslationStatistic.ErrorCase.Unspecified,
    string? fileExtension = null,
    long? fileSizeBytes = null,
    CultureInfo? selectedSourceLanguage = null,
    CultureInfo? selectedTargetLanguage = null,
    int? detectedTextLength = 0
) : ViewTrackingStatistic(ViewOpenedKind.ImageTranslator)
{
    public Action UserAction { get; } = userAction;
    public enum Action
    {
        ImageFileTextDetectionStarted,
        ImageFileTextDetectionSuccessful,
        ImageFileTextDetectionFailed,
        UploadButtonClicked,
        NudgeClosed
    }
    public Trigger UserTrigger { get; } = userTrigger;
    public enum Trigger
    {
        Unspecified,
        SelectedFile,
        DroppedFile
    }
    public ErrorCase Error { get; } = error;

    public enum ErrorCase
    {
        Unspecified,
        Generic,
        NoTextFound
    }

    public string? FileExtension { get; } = fileExtension;
    public long? FileSizeBytes { get; } = fileSizeBytes;
    public CultureInfo? SelectedSourceLanguage { get; } = selectedSourceLanguage;
    public CultureInfo? SelectedTargetLanguage { get; } = selectedTargetLanguage;
    public int? DetectedTextLength { get; } = detectedTextLength;
}
