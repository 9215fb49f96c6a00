/*
 * Holds the state of one screen-capture session and turns it into statistics events on the event
 * bus. The constructor fixes the OCR languages once: the caller's detection languages if there are
 * any, else the stored screen-capture preference, else every supported OCR language. It also maps
 * the view's trigger to the statistic's trigger kind. The send methods publish the started and
 * successful events, and the successful one publishes nothing unless Result has been set first.
 */
using System.Globalization;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Translator.Bridge;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Ocr;

// One screen-capture overlay: the languages to detect (the caller's, else the preferred ones, else all the supported ones) and its statistics.
internal sealed class ScreenCaptureViewModel : IScreenCaptureViewModel
{
    private readonly ImageTextDetectionStatistic.Trigger statisticTrigger;
    private readonly IEventPublisher eventPublisher;

    public ScreenCaptureResult? Result { get; set; }

    public IEnumerable<CultureInfo> SeletedOcrLanguages { get; }

    public ScreenCaptureViewModel(
        ScreenCaptureViewTrigger trigger,
        IEnumerable<CultureInfo> detectionLanguages,
        IEventPublisher eventPublisher,
        ITextTranslatorBridge textTranslatorBridge,
        IDisplayMainWindow displayMainWindow,
        ICurrentTextsViewModel currentTextsViewModel,
        IInstancePreferencesHandling instancePreferencesHandling,
        ICurrentUserFeatures currentUserFeatures,
        ICultures cultures,
        ISupportedOcrLanguages supportedOcrLanguages)
    {
        this.eventPublisher = eventPublisher;
        // The list is built once, so the Count check and the stored value use the same sequence
        // and a lazy argument is never enumerated twice.
        var languages = detectionLanguages.ToList();
        var preferredLanguages = instancePreferencesHandling.ScreenCaptureLanguages;
        // For example, no caller languages and an empty preference array fall through to the full
        // supported list.
        SeletedOcrLanguages = languages.Count > 0 ? languages
            : preferredLanguages.Length > 0 ? preferredLanguages
            : supportedOcrLanguages.SupportedLanguages;
        // The statistic kinds don't follow the view's names: a button click counts as
        // ImageTranslation and a text-extraction suggestion as ImageTranslationFailed. Any other
        // trigger value maps to Unspecified.
        statisticTrigger = trigger switch
        {
            ScreenCaptureViewTrigger.Shortcut => ImageTextDetectionStatistic.Trigger.Shortcut,
            ScreenCaptureViewTrigger.ButtonClick => ImageTextDetectionStatistic.Trigger.ImageTranslation,
            ScreenCaptureViewTrigger.TextExtractionSuggestion => ImageTextDetectionStatistic.Trigger.ImageTranslationFailed,
            ScreenCaptureViewTrigger.TrayIcon => ImageTextDetectionStatistic.Trigger.TrayIcon,
            _ => ImageTextDetectionStatistic.Trigger.Unspecified,
        };
    }

    public void PublishViewOpenedStatistic() => eventPublisher.Publish(new ViewOpenedStatistic(ViewOpenedKind.CaptureScreen));

    public void SendScreenCaptureStartedStatistic(int imageWidth, int imageHeight) =>
        eventPublisher.Publish(new ImageTextDetectionStatistic(ImageTextDetectionStatistic.Action.TextDetectionStarted, statisticTrigger,
            imageWidth, imageHeight, SeletedOcrLanguages.ToArray()));

    public void SendScreenCaptureSuccessfulStatistic()
    {
        // Without a Result this call does nothing, so it must come after Result is assigned.
        if (Result is { } result)
        {
            eventPublisher.Publish(new ImageTextDetectionStatistic(ImageTextDetectionStatistic.Action.TextDetectionSuccessful, statisticTrigger,
                result.ImageWidth, result.ImageHeight, SeletedOcrLanguages.ToArray(), result.DetectedText.Length, result.Confidence, result.DetectedLanguage));
        }
    }
}
