/*
 * Runs image-to-text extraction and hands the result to the translator.
 * DoExtractAndTranslateTextFromImageAsync switches to the image translation page. It then gets a
 * result from DoExtractTextFromImageAsync, which shows a cancellable progress dialog while a
 * detector reads the file. An empty or failed result opens the failure view. Otherwise the
 * detected text and language go through the translator bridge, and the window returns to the
 * translation page. SendStatistic publishes an event at each stage, with the file's extension and
 * size.
 */
#nullable enable
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using DeepL.Models.Ocr;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.ImageTranslation.Display;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Translator.Bridge;

using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.ImageTranslation;

[PartOf(nameof(ViewModels) + "." + nameof(ImageTranslation))]
internal sealed class ImageTextExtractor:IImageTextExtractor, IContainerInstance
{
    private readonly IDisplayImageTranslationFailedView displayImageTranslationFailedView;
    private readonly ITextTranslatorBridge translatorBridge;
    private readonly IEventPublisher eventPublisher;
    private readonly IFileSystem fileSystem;
    private readonly ISwitchMainWindowPage switchMainWindowPage;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly ILogger logger;
    private readonly IDisplayProgressDialog displayProgressDialog;
    /// <summary>
    /// Stays true while any extraction call is still running, and also while the failure view is
    /// open after a call has finished.
    /// </summary>
    public bool IsExtracting => runningProcesses > 0 || displayImageTranslationFailedView.IsShowing;

    /// <summary>
    /// Counts overlapping calls of DoExtractAndTranslateTextFromImageAsync. It goes up at the start
    /// of each call and down in its finally block.
    /// </summary>
    private int runningProcesses;

    /// <summary>
    /// Called once per extraction, so every run asks the factory for its own detector.
    /// </summary>
    private readonly Func<IImageTextDetector<FileImageTextDetectorSource>> imageDetectorFactory;

    public ImageTextExtractor(IDisplayImageTranslationFailedView displayImageTranslationFailedView,
        ITextTranslatorBridge translatorBridge,
        IEventPublisher eventPublisher,
        IFileSystem fileSystem,
        ISwitchMainWindowPage switchMainWindowPage, 
        ICurrentTextsViewModel currentTextsViewModel,
        ILogger logger, 
        IDisplayProgressDialog displayProgressDialog,
        Func<IImageTextDetector<FileImageTextDetectorSource>> imageDetectorFactory
    )
    {
        this.displayImageTranslationFailedView = displayImageTranslationFailedView;
        this.translatorBridge = translatorBridge;
        this.eventPublisher = eventPublisher;
        this.fileSystem = fileSystem;
        this.switchMainWindowPage = switchMainWindowPage;
        this.currentTextsViewModel = currentTextsViewModel;
        this.logger = logger;
        this.displayProgressDialog = displayProgressDialog;
        this.imageDetectorFactory = imageDetectorFactory;
    }

    public async Task DoExtractAndTranslateTextFromImageAsync(string imageFile,
        CultureInfo sourceLanguage, CultureInfo targetLanguage, bool triggeredByDragAndDrop = false)
    {
        try
        {
            // Incremented inside the try, so the finally decrements it even if a later step
            // throws.
            runningProcesses++;
            switchMainWindowPage.SwitchPage(MainWindowPage.ImageTranslation);

            var trigger = triggeredByDragAndDrop ? ImageTranslationStatistic.Trigger.DragAndDrop : ImageTranslationStatistic.Trigger.FilePicker;
            SendStatistic(ImageTranslationStatistic.Action.ExtractImageFromFile, trigger, imageFile, sourceLanguage, targetLanguage);
            var imageTextDetectionResult = await DoExtractTextFromImageAsync(imageFile, sourceLanguage);
            // A null result means the user cancelled. Neither branch matches then, so no statistic
            // is sent and no failure view is shown.
            if (imageTextDetectionResult is {IsSuccess: true})
            {
                // Joins the text fragments with newlines and trims the result. For example,
                // fragments "" and " " give "\n ", which trims to "" and is reported as
                // NoTextFound.
                var detectedText = string.Join("\n", imageTextDetectionResult.Texts).Trim();
                if (string.IsNullOrEmpty(detectedText))
                {
                    SendStatistic(ImageTranslationStatistic.Action.ExtractFailed, trigger, imageFile, sourceLanguage, targetLanguage, ImageTranslationStatistic.ErrorCase.NoTextFound);
                    displayImageTranslationFailedView.Show();
                    return;
                }
                SendStatistic(ImageTranslationStatistic.Action.ExtractSuccessful, trigger, imageFile, sourceLanguage, targetLanguage, detectedText: detectedText);

                // Uses the language the detector reports, not the requested sourceLanguage, so the
                // translator's source can differ from what the user picked.
                await translatorBridge.ApplyTranslatorStateAsync(new(imageTextDetectionResult.UsedLanguage, targetLanguage, detectedText));
                await translatorBridge.TranslateAsync(detectedText, source: TranslateRequestSource.Ocr);

                // Only reached on success. In the failure cases the window stays on the image
                // translation page behind the failure view.
                switchMainWindowPage.SwitchPage(MainWindowPage.Translation);
            }
            else if (imageTextDetectionResult is {IsSuccess: false})
            {
                SendStatistic(ImageTranslationStatistic.Action.ExtractFailed, trigger, imageFile, sourceLanguage, targetLanguage, ImageTranslationStatistic.ErrorCase.OcrFailed);
                displayImageTranslationFailedView.Show();
            }
        }
        finally
        {
            runningProcesses--;
        }
    }
    
    private async Task<ImageTextDetectionResult?> DoExtractTextFromImageAsync(string selectedFile, CultureInfo sourceLanguage)
    {
        // Cancel in the progress dialog trips this source. The token source is disposed when the
        // method returns, after the finally has closed the dialog.
        using var textDetectionCancellationTokenSource = new CancellationTokenSource();
        var progressDialog = displayProgressDialog.Show(currentTextsViewModel.CurrentTexts.imageTranslation_translatingProcess, onCancelClicked: () => textDetectionCancellationTokenSource.Cancel());
        try
        {
            var imageTextDetector = imageDetectorFactory();
            // The file path becomes the detector source, and the requested language is the only
            // candidate language.
            return await imageTextDetector.DetectTextFromImageAsync(new(selectedFile), new[] {sourceLanguage}, textDetectionCancellationTokenSource.Token);
        }
        catch (OperationCanceledException)
        {
            // Cancellation becomes null rather than a failed result, so the caller can stay silent
            // instead of reporting an error.
            return null;
        }
        catch (Exception e)
        {
            logger.Error("Could not extract image from file: {Exception}", e);
            // Any other exception is logged and turned into a failed result. The caller then
            // records OcrFailed and shows the failure view.
            return ImageTextDetectionResult.Failed();
        }
        finally
        {
            progressDialog.Close();
        }
    }

    /// <summary>
    /// Reads the file's size from the file system on each call. Error stays Unknown and
    /// DetectedTextLength stays null unless the caller passes them, as only the NoTextFound,
    /// OcrFailed and ExtractSuccessful calls do.
    /// </summary>
    private void SendStatistic(ImageTranslationStatistic.Action action,
        ImageTranslationStatistic.Trigger trigger,
        string filename,
        CultureInfo? selectedSourceLanguage,
        CultureInfo selectedTargetLanguage,
        ImageTranslationStatistic.ErrorCase error = ImageTranslationStatistic.ErrorCase.Unknown,
        string? detectedText = null
    )
    {
        eventPublisher.Publish(new ImageTranslationStatistic(
            Action: action,
            Trigger: trigger,
            Error: error,
            Extension: ImageFileExtensions.GetExtension(filename),
            SizeBytes: fileSystem.GetFileSizeBytes(filename),
            SelectedSourceLanguage: selectedSourceLanguage,
            SelectedTargetLanguage: selectedTargetLanguage,
            DetectedTextLength: detectedText?.Length
        ));
    }
}
