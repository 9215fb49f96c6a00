/*
 * Runs the quick-translate popup's "open in app" action. It records usage and close statistics,
 * then decides whether to show the main translator window. If the popup holds a finished
 * translation between two different languages, that window is shown and seeded with those
 * languages and the popup's source text. In every case it then builds a text transformation
 * request from the popup's captured text, source process id, window handle and clipboard formats.
 * That request goes to the request handler, and focus moves to the translator's source text field.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DeepL.Models.Browser;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Tooling.Features;
using DeepL.Models.Translator;
using DeepL.Utilities.DI;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using DeepL.ViewModels.Translator;
using DeepL.ViewModels.Translator.Bridge;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.ToWeb;

internal sealed class QuickTranslateToWebViewModel
    : ViewModelBase,
    IQuickTranslateToWebViewModel
{
    private readonly ITextTranslatorBridge textTranslatorBridge;
    private readonly ITranslationRequestHandler translationRequestHandler;
    /// <summary>
    /// Arguments are the source process id, the source window handle and the source text, in that
    /// order, as used in CreateTranslationRequest.
    /// </summary>
    private readonly Func<int, nint, string, QuickTranslateShortcutText> shortcutTextFactory;
    /// <summary>
    /// Wraps the shortcut text into the request that the translation request handler consumes.
    /// </summary>
    private readonly Func<ShortcutText, ITextTransformationRequest> textTransformationRequestFactory;
    private readonly ITextTranslatorViewModel textTranslatorViewModel;
    private readonly IDisplayMainWindow displayMainWindow;
    private readonly IMiniDeepLLogger miniDeepLLogger;
    private readonly IQuickTranslateTranslationProvider translationProvider;
    private readonly IQuickTranslateRequestProvider requestProvider;
    private readonly IQuickTranslateTracker quickTranslateTracker;

    public ICommand OpenDeepLCommand { get; }

    public QuickTranslateToWebViewModel(
        Func<ShortcutText, ITextTransformationRequest> textTransformationRequestFactory,
        Func<int, nint, string, QuickTranslateShortcutText> shortcutTextFactory,
        ITextTranslatorBridge textTranslatorBridge,
        ITranslationRequestHandler translationRequestHandler,
        ITextTranslatorViewModel textTranslatorViewModel, 
        IQuickTranslateTranslationProvider translationProvider,
        IQuickTranslateRequestProvider requestProvider,
        IDisplayMainWindow displayMainWindow,
        IQuickTranslateTrackerFactory trackerFactory,
        IMiniDeepLLogger miniDeepLLogger,
        IMiniDeepLViewModel miniDeepLViewModel)
    {
        this.textTransformationRequestFactory = textTransformationRequestFactory;
        this.shortcutTextFactory = shortcutTextFactory;
        this.textTranslatorBridge = textTranslatorBridge;
        this.translationRequestHandler = translationRequestHandler;
        this.textTranslatorViewModel = textTranslatorViewModel;
        this.translationProvider = translationProvider;
        this.displayMainWindow = displayMainWindow;
        // The tracker is created from the popup's own request, so every statistic recorded here
        // belongs to that popup request.
        this.quickTranslateTracker = quickTranslateTracker =
            trackerFactory.Create(miniDeepLViewModel.Request);
        this.miniDeepLLogger = miniDeepLLogger;
        this.requestProvider = requestProvider;

        // Clicking runs OpenDeepLAppAsync with the MouseClick trigger. The second delegate returns
        // false when the popup was opened with AutomaticNoAction.
        OpenDeepLCommand = new SimpleAsyncCommand(
            () => OpenDeepLAppAsync(MiniDeepLQuickTranslateTrigger.MouseClick),
            () => miniDeepLViewModel.Request.OpenType != ContextualPopupOpenType.AutomaticNoAction);
    }

    /// <summary>
    /// Records the UseCloseOpenInApp action with the caller's trigger and an Unspecified close
    /// reason. The AppOpened close reason is recorded separately inside SendToWebViewAsync.
    /// </summary>
    public async Task OpenDeepLAppAsync(MiniDeepLQuickTranslateTrigger trigger)
    {
        quickTranslateTracker.RecordQuickTranslateStatistic(
            MiniDeepLQuickTranslateStatistic.Action.UseCloseOpenInApp,
            MiniDeepLQuickTranslateCloseReason: MiniDeepLQuickTranslateCloseReason.Unspecified,
            MiniDeepLQuickTranslateTrigger: trigger);
        await SendToWebViewAsync();
    }

    private async Task SendToWebViewAsync()
    {
        // Only the length of the source text is logged, not the text itself.
        miniDeepLLogger.Info($"Opening in app window. Source text length = {requestProvider.Request.SourceText.Length}");
        quickTranslateTracker.RecordQuickTranslateCloseStatistic(
            MiniDeepLQuickTranslateCloseReason.AppOpened
        );

        // The request is built before the state check, so it is identical whichever branch runs
        // below.
        var translationRequest = CreateTranslationRequest();

        // The main window is pre-seeded only when the popup's translation reached
        // TranslationFinished; while it is still translating, failed or preparing, the request is
        // handled without seeding.
        if (translationProvider.QuickTranslationState is QuickTranslationState.TranslationFinished)
        {
            var translationResult = translationProvider.LastTextTranslationResult;
            // Languages are compared by two-letter ISO name. For example, an en-US to en-GB result
            // gives "en" on both sides and is treated as same-language, so no translator state is
            // applied.
            if (translationResult is not null
                && !translationResult.SourceLanguage.TwoLetterISOLanguageName.Equals(translationResult.TargetLanguage
                    .TwoLetterISOLanguageName))
            {
                // The window is shown before its translator state is replaced with the popup's
                // source language, target language and source text.
                displayMainWindow.DisplayWindow(MainWindowPage.Translator);
                await textTranslatorBridge.ApplyTranslatorStateAsync(new TranslatorState(
                    translationResult.SourceLanguage,
                    translationResult.TargetLanguage,
                    requestProvider.Request.SourceText
                ));
                // A fixed 200 ms pause follows applying the translator state, and only on this
                // branch, before the request is handled.
                await Task.Delay(200);
            }
        }

        // Runs on every path, tagged with the QuickTranslate request source.
        await translationRequestHandler.HandleRequestAsync(translationRequest, TranslateRequestSource.QuickTranslate);

        // Focus moves only after the request handling has been awaited.
        textTranslatorViewModel.FocusOnSourceText();
    }

    /// <summary>
    /// Builds the request from the current popup request: shortcut text first, then the
    /// transformation request wrapping it.
    /// </summary>
    private ITextTransformationRequest CreateTranslationRequest()
    {
        var quickTranslateShortcutText = shortcutTextFactory.Invoke(
            requestProvider.Request.SourceProcessId,
            requestProvider.Request.SourceApplicationWindowHandle,
            requestProvider.Request.SourceText
        );
        var translationRequest = textTransformationRequestFactory.Invoke(quickTranslateShortcutText);
        // Clipboard formatted texts are copied onto the request after the factory call, so the
        // handler receives the original formatting alongside the plain text.
        translationRequest.ClipboardFormattedTexts = requestProvider.Request.ClipboardFormattedTexts;
        return translationRequest;
    }
}
