/*
 * Hosts the Write page in a browser view and connects it to the rest of the app through the Write
 * bridge. The page URL is built from the route configuration, developer query parameters and the
 * applied theme. Rewrite requests record the app they came from in lastRewriteRequest, then show
 * the main window and pass the text to the page once it reports ready. Insert and translate
 * requests from the page use that stored request to pick the target app. Emptying the editor
 * clears the stored request.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive;
using System.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.Models.Session;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Translator;
using DeepL.Models.Write;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.ViewModels.Write.Bridge;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Write;

internal class WriteViewModel : AbstractBrowserViewModel, IWriteViewModel, IContainerInstance
{
    private readonly IWriteRouteConfiguration writeRouteConfiguration;
    private readonly IReadDeveloperOptions readDeveloperOptions;
    private readonly IUiThemingViewModel uiThemingViewModel;
    private readonly ISessionManager sessionManager;
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly IWriteBridge javascriptBridge;
    private readonly ITextPaster textPaster;
    private readonly IHideMainWindow hideMainWindow;
    private readonly ILogger logger;
    private readonly IEventPublisher eventPublisher;
    private readonly IDisplayMainWindow displayMainWindow;
    private readonly Lazy<ITextTranslatorViewModel> lazyTextTranslatorViewModel;

    /// <summary>
    /// Holds the request of the latest Rewrite or PerformRewriteInAppAsync call. Paste, the insert
    /// statistic, the warning log and OpenInTranslate read it; it is null before any rewrite and
    /// after the source text is emptied.
    /// </summary>
    private ITextTransformationRequest? lastRewriteRequest;

    /// <summary>
    /// Holds the three bridge subscriptions made in the constructor; OnDispose disposes them
    /// together.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();

    /// <summary>
    /// Rebuilt on every read, so a later theme or developer-option change shows up on the next
    /// read.
    /// </summary>
    public override string Url => DetermineBrowserUrl().FullPathWithQuery;
    public override ViewOpenedKind CurrentViewOpenedKind => ViewOpenedKind.WriteView;

    public WriteViewModel(
        IWriteRouteConfiguration writeRouteConfiguration,
        IReadDeveloperOptions readDeveloperOptions,
        ICurrentTextsViewModel currentTextsViewModel,
        IUiThemingViewModel uiThemingViewModel,
        ICurrentUser currentUser,
        ISessionManager sessionManager,
        IRestart restart,
        IHaveMainScheduler haveMainScheduler,
        IWriteBridge javascriptBridge,
        ITextPaster textPaster,
        IHideMainWindow hideMainWindow,
        ILogger logger,
        IEventPublisher eventPublisher,
        IDisplayMainWindow displayMainWindow,
        Lazy<ITextTranslatorViewModel> lazyTextTranslatorViewModel,
        IDisplayExternalSites displayExternalSites)
        : base(currentUser, haveMainScheduler, currentTextsViewModel, restart, displayExternalSites)
    {
        this.writeRouteConfiguration = writeRouteConfiguration;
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
        this.lazyTextTranslatorViewModel = lazyTextTranslatorViewModel;

        // An empty editor ends the link to the earlier app, so later inserts and translations no
        // longer target it.
        javascriptBridge.ObserveSourceTextChanges.Subscribe(change =>
        {
            if (string.IsNullOrEmpty(change))
            {
                lastRewriteRequest = null;
            }
        }).DisposeLaterBy(compositeDisposable);

        javascriptBridge.ObserveInsertRequest.Subscribe(Paste).DisposeLaterBy(compositeDisposable);

        javascriptBridge.ObserveTranslateRequest.Subscribe(OpenInTranslate).DisposeLaterBy(compositeDisposable);
    }

    private IUrl DetermineBrowserUrl()
    {
        // FullWritePageUrl wins whenever it is non-null; WritePageUrl is only the fallback.
        var url = writeRouteConfiguration.FullWritePageUrl ?? writeRouteConfiguration.WritePageUrl;
        var urlQueryParameters = readDeveloperOptions.WriteUrlQueryParameters;
        if (urlQueryParameters.Any())
        {
            url = url.AppendQuery(new MultipleCustomUrlQuery(urlQueryParameters));
        }

        // The theme query is always added, after any developer parameters. With no developer
        // parameters the result is the base URL plus the theme query alone.
        url = url.AppendQuery(new UrlThemingQuery(uiThemingViewModel.AppliedTheme));

        return url;
    }

    public void SignalActivity()
    {
        sessionManager.Signal();
    }

    protected override void OnDispose()
    {
        compositeDisposable.Dispose();
    }

    /// <summary>
    /// Runs on the main scheduler. The statistic is sent whether or not the paste succeeds; the
    /// window hides only on success, and a failure logs the target app name (empty if there is no
    /// stored request).
    /// </summary>
    private void Paste(TransformedTextInfo rewrittenTextInfo)
    {
        haveMainScheduler.MainScheduler.ScheduleAsync(async () =>
        {
            var pasteSuccessful = await textPaster.PasteAsync(rewrittenTextInfo, lastRewriteRequest, UserProduct.DeepLWrite);

            SendInsertStatistic(rewrittenTextInfo, pasteSuccessful);

            if (pasteSuccessful)
            {
                hideMainWindow.Hide();
            }
            else
            {
                logger.Warning($"Could not insert text into app {lastRewriteRequest?.ProcessInfo.DisplayName ?? string.Empty}");
            }
        });
    }

    private void SendInsertStatistic(TransformedTextInfo rewrittenTextInfo, bool pasteSuccessful)
    {
        var appName = lastRewriteRequest?.ProcessInfo.DisplayName ?? string.Empty;
        // Revert maps to OutputBoxRevert, Regenerate to OutputBoxRegenerate, and every other
        // trigger to OutputBoxInsert.
        var insertTrigger = rewrittenTextInfo.TextTrigger switch
        {
            TransformedTextInfo.Trigger.Revert => InsertStatistic.InsertTrigger.OutputBoxRevert,
            TransformedTextInfo.Trigger.Regenerate => InsertStatistic.InsertTrigger.OutputBoxRegenerate,
            _ => InsertStatistic.InsertTrigger.OutputBoxInsert
        };

        eventPublisher.Publish(new InsertStatistic(
            viewOpenedKind: ViewOpenedKind.WriteView,
            appName: appName,
            insertTrigger: insertTrigger,
            hasChanged: pasteSuccessful
        ));
    }

    /// <summary>
    /// The stored request is set at once, before the scheduled work runs, so an insert that arrives
    /// afterwards targets this app.
    /// </summary>
    public void Rewrite(RewriteRequest request, ITextTransformationRequest originalTextTransformationRequest)
    {
        lastRewriteRequest = originalTextTransformationRequest;
        haveMainScheduler.MainScheduler.ScheduleAsync(async () =>
        {
            await OpenInMainWindowWriteAsync(request);
        });
    }

    /// <summary>
    /// Since the field is assigned from the argument, a null argument clears the stored request and
    /// nothing else happens. Source language and variant are sent as null, so the page does not
    /// receive them from this path.
    /// </summary>
    public async Task PerformRewriteInAppAsync(ITextTransformationRequest rewriteRequest, WriteStyle writeStyle)
    {
        lastRewriteRequest = rewriteRequest;
        if (lastRewriteRequest is not null)
        {
            var appName = lastRewriteRequest.ProcessInfo.DisplayName ?? string.Empty;
            var request = new RewriteRequest(lastRewriteRequest.TextToTransform, null, null, writeStyle.ToValue(), appName, rewriteRequest.ClipboardFormattedTexts);
            await OpenInMainWindowWriteAsync(request);
        }
    }

    /// <summary>
    /// When the page is not ready, the call returns right after showing the window, and the rewrite
    /// runs later on the first true readiness value; Take(1) ends that subscription after one
    /// rewrite. Subscribing before showing the window means a readiness value emitted while the
    /// window opens is still seen.
    /// </summary>
    private async Task OpenInMainWindowWriteAsync(RewriteRequest request)
    {
        if (!javascriptBridge.IsPageReady)
        {
            javascriptBridge.ObservePageReady
                .Where(isReady => isReady)
                .Take(1)
                .SelectMany(async _ =>
                {
                    await CallRewriteAsync(request);
                    return Unit.Default;
                })
                .Subscribe();

            displayMainWindow.DisplayWindow(MainWindowPage.Write);
        }
        else
        {
            // When the page is already ready, the window is shown first and the rewrite is then
            // awaited directly.
            displayMainWindow.DisplayWindow(MainWindowPage.Write);
            await CallRewriteAsync(request);
        }
    }

    private async Task CallRewriteAsync(RewriteRequest request)
    {
        await javascriptBridge.RewriteAsync(
            request.SourceText,
            request.SourceLanguage,
            request.SourceLanguageVariant,
            request.WriteStyleName,
            request.SourceAppName,
            request.ClipboardFormattedTexts);
    }

    /// <summary>
    /// The stored request is passed as the originating context only when the page sent a non-empty
    /// source app name; otherwise the translator gets null.
    /// </summary>
    private void OpenInTranslate(TextTranslatorRequest request)
    {
        lazyTextTranslatorViewModel.Value.Translate(
            request,
            TranslateRequestSource.OpenedInTranslateSent,
            string.IsNullOrEmpty(request.SourceAppName) ? null : lastRewriteRequest);
    }
}
