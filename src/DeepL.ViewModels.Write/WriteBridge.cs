using DeepL.Models.Browser;
using DeepL.Models.Localization;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Redact;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Translator;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.Write.Bridge;
using DeepL.ViewModels.Write.Dto;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace DeepL.ViewModels.Write;

/// <summary>Javascript bridge for Write</summary>
internal class WriteBridge : AbstractAppBridge, IWriteBridge
{
    /// <summary>Name of repository on javaScript side</summary>
    private const string javaScriptRepositoryName = "windowsDesktopClient";

    /// <summary>Name of getter for the WriteBridgeForeign application interface object on javascript side</summary>
    private const string appInterfaceGetter = $$"""window.appBridge""";

    /// <summary>
    /// These are kept here as well as passed to the base because members of this class use them
    /// directly.
    /// </summary>
    private readonly ICultures cultures;
    private readonly IUiThemingViewModel uiThemingViewModel;
    private readonly ISwitchMainWindowPage switchMainWindowPage;
    private readonly IDisplayExternalSitesForBrowser displayExternalSitesForBrowser;

    /// <summary>Cefsharp function for setting language to be used in this instance</summary>
    private const string setWriteLanguageFunction = "setWriteLanguage";

    /// <summary>Cefsharp function for getting language currently used in this instance</summary>
    private const string getWriteLanguageFunction = "getWriteLanguage";

    /// <summary>Cefsharp function for setting source text</summary>
    private const string setSourceTextFunction = "setSourceText";

    /// <summary>Cefsharp function for getting source text</summary>
    private const string getSourceTextFunction = "getSourceText";

    /// <summary>Cefsharp function for getting target text</summary>
    private const string getTargetTextFunction = "getTargetText";

    /// <summary>Cefsharp function for rewriting text</summary>
    private const string rewriteFunction = "rewrite";

    /// <summary>Id used by javascript to identify write browser.</summary>
    public override string BrowserId => "Write";

    /// <summary>Observable that produces ne wsource text values</summary>
    private readonly Subject<string> sourceTextChanges = new();

    /// <summary>Observable that produces new target text values</summary>
    private readonly Subject<string> targetTextChanges = new();

    /// <summary>Observable that produces new inserted text requests.</summary>
    private readonly Subject<TransformedTextInfo> insertRequest = new();

    /// <summary>Observable that produces new translate requests.</summary>
    private readonly Subject<TextTranslatorRequest> translateRequest = new();

    /// <summary>Creates new Write bridge instance</summary>
    public WriteBridge(
        IEventPublisher eventPublisher,
        ICultures cultures,
        IUiThemingViewModel uiThemingViewModel,
        ICurrentUserFeatures currentUserFeatures,
        IDisplayScreenCaptureView displayScreenCaptureView,
        ISwitchMainWindowPage switchMainWindowPage,
        ICurrentUser currentUser,
        IDisplayOidcLogin displayOidcLogin,
        IWebViewConfigurationProvider webViewConfigurationProvider,
        IWriteConfigurationHandling writeConfigurationHandling,
        IRedactor redactor,
        IDisplayExternalSitesForBrowser displayExternalSitesForBrowser,
        ITextPaster textPaster,
        IDisplayPreferencesView displayPreferencesView,
        IDisplayFeaturesModalView displayFeaturesModalView,
        IFeaturesModalReadState featuresModalReadState,
        ICurrentIdentity currentIdentity,
        IInstallationDateProvider installationDateProvider,
        ISetCurrentProCountryState setCurrentProCountryState,
        IDisplayOidcSignUp displayOidcSignUp,
        IMainWindowActivationObserver mainWindowActivationObserver,
        IMainWindowMinimizedObserver mainWindowMinimizedObserver
        )
        : base(
            javaScriptRepositoryName,
            appInterfaceGetter,
            uiThemingViewModel,
            currentUserFeatures,
            displayScreenCaptureView,
            cultures,
            currentUser,
            displayOidcLogin,
            webViewConfigurationProvider,
            writeConfigurationHandling,
            eventPublisher,
            redactor,
            displayExternalSitesForBrowser,
            textPaster,
            displayPreferencesView,
            displayFeaturesModalView,
            featuresModalReadState,
            switchMainWindowPage,
            currentIdentity,
            installationDateProvider,
            setCurrentProCountryState,
            displayOidcSignUp,
            mainWindowActivationObserver,
            mainWindowMinimizedObserver)
    {
        // The theming view model is needed later to send the applied theme after the login check.
        this.cultures = cultures;
        this.uiThemingViewModel = uiThemingViewModel;
        this.switchMainWindowPage = switchMainWindowPage;
        this.displayExternalSitesForBrowser = displayExternalSitesForBrowser;

        // Both subjects are disposed with the bridge's CompositeDisposable. That is why the
        // methods pushing into them check IsDisposed first: a disposed Rx subject throws on
        // OnNext.
        sourceTextChanges.DisposeLaterBy(CompositeDisposable);
        targetTextChanges.DisposeLaterBy(CompositeDisposable);
    }

    /// <summary>View opened kind for tracking</summary>
    protected override ViewOpenedKind ViewOpenedKind => ViewOpenedKind.IntegratedWrite;

    /// <summary>Java script to inject into the Write Browser</summary>
    protected override string BuildJavaScriptInit() => $@"CefSharp.BindObjectAsync('{javaScriptRepositoryName}')
                      .then(function(result) {{{appInterfaceGetter}.init();console.log('App initialized');}}, 
                            function(reason) {{ 
                                console.log('Binding error: ' + reason); }});";

    /// <summary>Called once the browser has been initialized</summary>
    protected override void OnAppBrowserInitialized()
    {
        // nothing to do for now
    }

    /// <summary>Called when the login status has been checked against the authentication server</summary>
    public void OnLoginStatusChecked(bool usingAnAccount, string logoutReasonText)
    {
        // Whatever the login result, the currently applied theme is sent to the page again; both
        // arguments are ignored.
        SetUiThemeAsync(uiThemingViewModel.AppliedTheme);
    }

    /// <summary>Perform a screen capture and trigger rewriting the captured text</summary>
    public async void StartScreenCapture()
    {
        // When the capture yields no result, nothing is rewritten and the page does not switch.
        var screenCaptureResult = await DisplayScreenCaptureAsync();
        if (screenCaptureResult is not null)
        {
            // The rewrite is awaited before the page switch, so the switch follows the request.
            await RewriteAsync(screenCaptureResult.DetectedText, screenCaptureResult.DetectedLanguage);
            switchMainWindowPage.SwitchPage(MainWindowPage.WriteTranslated); // navigates to rewritten text
        }
    }

    /// <summary>Sets the write language to given language code</summary>
    public Task SetWriteLanguageAsync(CultureInfo cultureInfo) => ExecuteAsync(setWriteLanguageFunction, cultureInfo.Name);

    /// <summary>Returns the current write language code</summary>
    public async Task<CultureInfo?> GetWriteLanguageAsync()
    {
        // Returns null for a null, empty or whitespace code and for any code the cultures cannot
        // resolve.
        var languageCode = await EvaluateAsync<string>(getWriteLanguageFunction);
        return string.IsNullOrWhiteSpace(languageCode)
            ? null
            : cultures.TryResolveLanguageCode(languageCode, out var cultureInfo)
                ? cultureInfo
                : null;
    }

    /// <summary>Observable for sourceText changes</summary>
    public IObservable<string> ObserveSourceTextChanges => sourceTextChanges.AsObservable();

    /// <summary>Sets given sourceText in write</summary>
    public Task SetSourceTextAsync(string sourceText) => ExecuteAsync(setSourceTextFunction, sourceText);

    /// <summary>Returns the current source text</summary>
    public Task<string?> GetSourceTextAsync() => EvaluateAsync<string>(getSourceTextFunction);

    /// <summary>Called when editor's text has changed</summary>
    public void OnSourceTextChanged(string newSourceText)
    {
        // Page callbacks can still arrive after disposal; those updates are dropped.
        if (!CompositeDisposable.IsDisposed)
        {
            sourceTextChanges.OnNext(newSourceText);
        }
    }

    /// <summary>Checks for inactive subscription and may show a dialog asking the user to upgrade</summary>
    public required IInactiveSubscriptionChecker InactiveSubscriptionChecker { get; init; }

    /// <summary>Observable for targetText changes</summary>
    public IObservable<string> ObserveTargetTextChanges => targetTextChanges.AsObservable();

    /// <summary>Observable for requests to open target text in translator tab</summary>
    public IObservable<TextTranslatorRequest> ObserveTranslateRequest => translateRequest.AsObservable();

    /// <summary>Observable for inserted text requests coming from another process</summary>
    public IObservable<TransformedTextInfo> ObserveInsertRequest => insertRequest.AsObservable();

    /// <summary>Returns the current write target text</summary>
    public Task<string?> GetTargetTextAsync() => EvaluateAsync<string>(getTargetTextFunction);

    /// <summary>Called when rewriting has been completed</summary>
    public void OnRewriteReady(string newTargetText)
    {
        // Same rule as for source text: after disposal, new target texts are dropped.
        if (!CompositeDisposable.IsDisposed)
        {
            targetTextChanges.OnNext(newTargetText);
        }
    }

    /// <summary>Sets the rewritten text and triggers rewriting action if this instance is enabled</summary>
    /// <param name="sourceText">text to be rewritten</param>
    /// <param name="sourceLanguage">Input language of rewriting request</param>
    /// <param name="sourceLanguageVariant">Language variant of rewriting request</param>
    /// <param name="writeStyleName">Optional write style</param>
    /// <param name="sourceAppName">Optional name of the source app for tracking</param>
    /// <param name="formattedText">Text formatting context</param>
    public async Task RewriteAsync(
        string sourceText, 
        CultureInfo? sourceLanguage = null, 
        CultureInfo? sourceLanguageVariant = null, 
        string? writeStyleName = null,
        string? sourceAppName = null,
        IDictionary<string, object>? formattedText = null)
    {
        // Any result other than IsActive stops the rewrite silently; nothing reaches the page.
        var inactiveSubscriptionCheckResult = await InactiveSubscriptionChecker.CheckAsync();
        if (inactiveSubscriptionCheckResult != InactiveSubscriptionCheckResult.IsActive)
        {
            return;
        }

        // A missing source language is sent as an empty string, while a missing variant stays
        // null. For example, de-DE is sent as "de-DE".
        RewriteRequestDto rewriteRequest = new(formattedText)
        {
            SourceLanguage = sourceLanguage?.Name ?? string.Empty,
            SourceText = sourceText,
            SourceLanguageVariant = sourceLanguageVariant?.Name,
            WriteStyleName = writeStyleName,
            SourceAppName = sourceAppName,
        };

        await ExecuteWhenReadyAsync(rewriteFunction, rewriteRequest);
    }

    /// <summary>open text request in translator</summary>
    public void OpenInTranslator(object translateRequestPayload)
    {
        // The payload is cast to dynamic so OfDynamic binds at runtime. The 'as' turns any other
        // result type into null, and the request is then dropped.
        var dto = OpenInTranslateDto.OfDynamic((dynamic)translateRequestPayload) as OpenInTranslateDto;
        if(dto is null)
        {
            return;
        }
        // No translator state goes with the request; only the text and the app name.
        translateRequest.OnNext(new TextTranslatorRequest(dto.SourceText, dto.SourceAppName, State: null));
    }

    /// <summary>Opens the Write Pro site (the function name the page calls is a guess: not shipped)</summary>
    public void ShowWriteProSite(string utmCampaign) => displayExternalSitesForBrowser.ShowWriteProSiteFromWebView(utmCampaign, ViewOpenedKind);

    /// <summary>send text to other tabs to be inserted also</summary>
    public void ApplyRewrittenText(object payload)
    {
        // The payload is dropped when it does not convert or the bridge is already disposed.
        var dto = RewrittenTextDto.OfDynamic((dynamic)payload) as RewrittenTextDto;
        if(dto is not null && !CompositeDisposable.IsDisposed)
        {
            insertRequest.OnNext(dto.ToTransformedTextInfo(cultures));
        }
    }
}
