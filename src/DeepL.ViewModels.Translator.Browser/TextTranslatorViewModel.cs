/*
 * Backs the Translator tab's browser view and links it to the rest of the app through the page's
 * JavaScript bridge. Translate remembers the original request, shows the main window on the
 * Translator page and, once the page reports ready, applies any saved state and sends the text.
 * When the page asks to insert, the result is pasted into the app the request came from, and the
 * window is hidden on success. Open-in-Write requests go to the lazily created Write view model.
 * All these paths share the remembered request, which is cleared whenever the page's source text
 * becomes empty.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.Models.Session;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Translator;
using DeepL.Models.Write;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeatureIntroduction.Assistant;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.ViewModels.Write.Bridge;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Translator.Browser;

// The Translator tab: its page address, the translate requests from the rest of the app, and the page's insert and
// open-in-Write requests (built like the Write tab's view model).
internal sealed class TextTranslatorViewModel : AbstractBrowserViewModel, ITextTranslatorViewModel, IContainerInstance
{
    private readonly ITextTranslatorRouteConfiguration textTranslatorRouteConfiguration;
    private readonly IReadDeveloperOptions readDeveloperOptions;
    private readonly IUiThemingViewModel uiThemingViewModel;
    private readonly ISessionManager sessionManager;
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly ITextTranslatorBridge javascriptBridge;
    private readonly ITextPaster textPaster;
    private readonly IHideMainWindow hideMainWindow;
    private readonly ILogger logger;
    private readonly IEventPublisher eventPublisher;
    private readonly IDisplayMainWindow displayMainWindow;
    /// <summary>
    /// The Lazy wrapper means the Write view model is created only on the first open-in-Write
    /// request.
    /// </summary>
    private readonly Lazy<IWriteViewModel> lazyWriteViewModel;

    private readonly Subject<Unit> focusOnSourceTextRequests = new();
    private readonly Subject<Unit> shortcutCalledWithEmptyTextSignals = new();
    private readonly CompositeDisposable compositeDisposable = new();

    /// <summary>
    /// This is the request that started the current translation. It supplies the clipboard formats,
    /// the paste target and its display name, and it is null after the source text is cleared.
    /// </summary>
    private ITextTransformationRequest? lastTranslateRequest;

    /// <summary>
    /// The address is computed on each read, so it reflects the current theme and the developer
    /// query parameters.
    /// </summary>
    public override string Url => DetermineBrowserUrl().FullPathWithQuery;
    public override ViewOpenedKind CurrentViewOpenedKind => ViewOpenedKind.Translator;

    public IObservable<Unit> ObserveFocusOnSourceTextRequest => focusOnSourceTextRequests.AsObservable();
    public IObservable<Unit> ObserveShortcutCalledWithEmptyTextSignals => shortcutCalledWithEmptyTextSignals.AsObservable();

    public TextTranslatorViewModel(
        ITextTranslatorRouteConfiguration textTranslatorRouteConfiguration,
        IReadDeveloperOptions readDeveloperOptions,
        ICurrentTextsViewModel currentTextsViewModel,
        IUiThemingViewModel uiThemingViewModel,
        ICurrentUser currentUser,
        ISessionManager sessionManager,
        IRestart restart,
        IHaveMainScheduler haveMainScheduler,
        ITextTranslatorBridge javascriptBridge,
        ITextPaster textPaster,
        IHideMainWindow hideMainWindow,
        ILogger logger,
        IEventPublisher eventPublisher,
        IDisplayMainWindow displayMainWindow,
        Lazy<IWriteViewModel> lazyWriteViewModel,
        IDisplayExternalSites displayExternalSites,
        IFeatureIntroductionDisplayTrigger featureIntroductionDisplayTrigger)
        : base(currentUser, haveMainScheduler, currentTextsViewModel, restart, displayExternalSites)
    {
        this.textTranslatorRouteConfiguration = textTranslatorRouteConfiguration;
        this.readDeveloperOptions = readDeveloperOptions;
        this.uiThemingViewModel = uiThemingViewModel;
        this.sessionManager = sessionManager;
        this.haveMainScheduler = haveMainScheduler;
        this.javascriptBridge = javascriptBridge;
        this.textPaster = textPaster;
        this.hideMainWindow = hideMainWindow;
        this.logger = logger;
        this.eventPublisher = eventPublisher;
        this.displayMainWindow = displayMainWindow;
        this.lazyWriteViewModel = lazyWriteViewModel;

        // Clearing the request here means later inserts and Write requests no longer carry an
        // earlier request's app and formats.
        javascriptBridge.ObserveSourceTextChanges
            .Where(string.IsNullOrEmpty)
            .Subscribe(_ => lastTranslateRequest = null)
            .DisposeLaterBy(compositeDisposable);

        javascriptBridge.ObserveInsertRequest.Subscribe(Paste).DisposeLaterBy(compositeDisposable);

        javascriptBridge.ObserveOpenInWriteRequest.Subscribe(OpenInWrite).DisposeLaterBy(compositeDisposable);

        // The assistant introduction, once the page is first ready (its usage specification decides whether it shows).
        javascriptBridge.ObservePageReady
            .Where(isReady => isReady)
            .Take(1)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => featureIntroductionDisplayTrigger.Trigger())
            .DisposeLaterBy(compositeDisposable);
    }

    private IUrl DetermineBrowserUrl()
    {
        // The full page address wins when it is configured; otherwise the plain page address is
        // used.
        var url = textTranslatorRouteConfiguration.FullTextTranslatorPageUrl ?? textTranslatorRouteConfiguration.TextTranslatorPageUrl;
        var urlQueryParameters = readDeveloperOptions.TranslatorUrlQueryParameters;
        // Developer query parameters are appended only when there are any, and the theme query
        // always comes last.
        if (urlQueryParameters.Any())
        {
            url = url.AppendQuery(new MultipleCustomUrlQuery(urlQueryParameters));
        }

        return url.AppendQuery(new UrlThemingQuery(uiThemingViewModel.AppliedTheme));
    }

    /// <summary>
    /// Reports activity to the session manager on every call.
    /// </summary>
    public void SignalActivity() => sessionManager.Signal();

    /// <summary>
    /// Emits to current subscribers of ObserveFocusOnSourceTextRequest; nothing is queued for later
    /// subscribers.
    /// </summary>
    public void FocusOnSourceText() => focusOnSourceTextRequests.OnNext(Unit.Default);

    public void SignalShortcutCalledWithEmptyText() => shortcutCalledWithEmptyTextSignals.OnNext(Unit.Default);

    public void Translate(TextTranslatorRequest request, TranslateRequestSource source, ITextTransformationRequest originalTextTransformationRequest)
    {
        // The request is stored before scheduling, so it is already set when the scheduled
        // translate reads its clipboard formats.
        lastTranslateRequest = originalTextTransformationRequest;
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            displayMainWindow.DisplayWindow(MainWindowPage.Translator);
            // Take(1) sends the translation once, on the first true ready value after subscribing.
            // SelectMany runs the async call inside the stream.
            javascriptBridge.ObservePageReady
                .Where(isReady => isReady)
                .Take(1)
                .SelectMany(async _ =>
                {
                    await CallTranslateAsync(request, source);
                    return Unit.Default;
                })
                .Subscribe();
        });
    }

    private async Task CallTranslateAsync(TextTranslatorRequest request, TranslateRequestSource source)
    {
        // Any saved translator state is applied before the text is sent; a null state leaves the
        // page as it is.
        if (request.State is not null)
        {
            await javascriptBridge.ApplyTranslatorStateAsync(request.State);
        }

        // The clipboard formats are read from the stored request at this point; if it was cleared
        // meanwhile, null is passed.
        await javascriptBridge.TranslateAsync(
            request.SourceText,
            lastTranslateRequest?.ClipboardFormattedTexts,
            source,
            request.SourceAppName);
    }

    private void Paste(TransformedTextInfo translatedTextInfo)
    {
        // A statistic is published for every paste attempt, and hasChanged records whether the
        // paste worked.
        haveMainScheduler.MainScheduler.ScheduleAsync(async () =>
        {
            var pasteSuccessful = await textPaster.PasteAsync(translatedTextInfo, lastTranslateRequest, UserProduct.Translator);

            eventPublisher.Publish(new InsertStatistic(
                viewOpenedKind: ViewOpenedKind.Translator,
                appName: lastTranslateRequest?.ProcessInfo.DisplayName ?? string.Empty,
                insertTrigger: InsertStatistic.InsertTrigger.OutputBoxInsert,
                hasChanged: pasteSuccessful));

            // Only a successful paste hides the window; after a failure the window stays open and
            // a warning is logged.
            if (pasteSuccessful)
            {
                hideMainWindow.Hide();
            }
            else
            {
                logger.Warning($"Could not insert text into app {lastTranslateRequest?.ProcessInfo.DisplayName ?? string.Empty}");
            }
        });
    }

    /// <summary>
    /// The stored request is forwarded only when the page names a source app; otherwise Write
    /// receives null.
    /// </summary>
    private void OpenInWrite(RewriteRequest request) =>
        lazyWriteViewModel.Value.Rewrite(request, string.IsNullOrEmpty(request.SourceAppName) ? null : lastTranslateRequest);

    /// <summary>
    /// Disposes the bridge subscriptions and both request subjects.
    /// </summary>
    protected override void OnDispose()
    {
        compositeDisposable.Dispose();
        focusOnSourceTextRequests.Dispose();
        shortcutCalledWithEmptyTextSignals.Dispose();
    }
}
