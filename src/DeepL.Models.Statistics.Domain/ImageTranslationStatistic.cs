/*
 * Records an image translation action with its trigger, error case, and file and language details,
 * with the view kind fixed to ImageTranslator. Only the action is required.
 */
using System.Globalization;

namespace DeepL.Models.Statistics.Domain;

/// <summary>
/// Parameters share names with the nested enums. In the property initializers below, Action,
/// Trigger and Error on the right-hand side are the argument values, not the types.
/// </summary>
public class ImageTranslationStatistic(
    ImageTranslationStatistic.Action Action,
    ImageTranslationStatistic.Trigger Trigger = ImageTranslationStatistic.Trigger.Unspecified,
    ImageTranslationStatistic.ErrorCase Error = ImageTranslationStatistic.ErrorCase.Unspecified,
    string? Extension = null,
    long? SizeBytes = null,
    CultureInfo? SelectedSourceLanguage = null,
    CultureInfo? SelectedTargetLanguage = null,
    int? DetectedTextLength = 0
) : ViewTrackingStatistic(ViewOpenedKind.ImageTranslator)
{
    public Action UserAction { get; } = Action;
    public enum Action
    {
        ImageFileTextDetectionStarted,
        ImageFileTextDetectionSuccessful,
        ImageFileTextDetectionFailed,
        UploadButtonClicked,
        NudgeClosed,
        ExtractFailed, ExtractImageFromFile, ExtractSuccessful, OpenedForFilePick,
    }
    public Trigger UserTrigger { get; } = Trigger;
    public enum Trigger
    {
        Unspecified,
        SelectedFile,
        DroppedFile,
        DragAndDrop, FilePicker,
    }
    public ErrorCase Error { get; } = Error;

    public enum ErrorCase
    {
        Unspecified,
        Generic,
        NoTextFound,
        OcrFailed, Unknown,
    }

    /// <summary>
    /// Extension and SizeBytes surface under the File-prefixed property names.
    /// </summary>
    public string? FileExtension { get; } = Extension;
    public long? FileSizeBytes { get; } = SizeBytes;
    public CultureInfo? SelectedSourceLanguage { get; } = SelectedSourceLanguage;
    public CultureInfo? SelectedTargetLanguage { get; } = SelectedTargetLanguage;
    /// <summary>
    /// Defaults to 0 rather than null when the argument is omitted; only an explicit null leaves it
    /// null.
    /// </summary>
    public int? DetectedTextLength { get; } = DetectedTextLength;
}
