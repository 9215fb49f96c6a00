/*
 * Connects the app to the translator web page hosted in CefSharp. App-to-page calls run named page
 * functions through the base class's ExecuteAsync, ExecuteWhenReadyAsync and EvaluateAsync, and
 * convert the page's loosely typed answers into cultures, enums and guids. Page-to-app callbacks
 * push onto four Rx subjects that other code subscribes to, or forward to speech, history, the
 * Document tab and Write. On browser initialization the page gets back any state saved before a
 * restart, then the history consent and the active glossary. The subjects and the consent
 * subscription share the base CompositeDisposable, and the callbacks check it before pushing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Redact;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.TranslationHistory;
using DeepL.Models.Translator;
using DeepL.Models.Write;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Browser.Dto;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.DocTrans.Bridge;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Speech.Display;
using DeepL.ViewModels.Theming;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.ViewModels.Translator.Dto;
using Newtonsoft.Json;

namespace DeepL.ViewModels.Translator;

/// <summary>Javascript bridge for the translator page (built like the Write and Document bridges)</summary>
internal sealed class TextTranslatorBridge : AbstractAppBridge, ITextTranslatorBridge, IContainerInstance
{
    /// <summary>
    /// The name the bridge object is bound under in CefSharp.BindObjectAsync; the base constructor
    /// receives the same name, so the two must stay equal.
    /// </summary>
    private const string javaScriptRepositoryName = "windowsDesktopClient";
    /// <summary>
    /// JavaScript expression whose init() runs only after the binding promise resolves, so the page
    /// never calls the app before the object exists.
    /// </summary>
    private const string appInterfaceGetter = "window.appBridge";

    private readonly ICultures cultures;
    private readonly IUiThemingViewModel uiThemingViewModel;
    private readonly ICurrentUser currentUser;
    private readonly ITranslationHistoryConsent translationHistoryConsent;
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    /// <summary>
    /// Holds the page state across a restart; it is read once in OnAppBrowserInitialized and
    /// written by SaveStateFromTranslatorAsync.
    /// </summary>
    private readonly TextTranslatorStore textTranslatorStore;
    /// <summary>
    /// Resolved on first Value access, which only ImportFiles makes.
    /// </summary>
    private readonly Lazy<IDocTransBridge> lazyDocTransBridge;
    private readonly Lazy<IInactiveSubscriptionChecker> lazyInactiveSubscriptionChecker;
    /// <summary>
    /// Builds the DTO with the sourceLang, targetLang and sourceText keys that
    /// ApplyTranslatorStateAsync sends.
    /// </summary>
    private readonly Func<TranslatorState, TranslatorStateDto> translatorStateDtoFactory;

    /// <summary>
    /// Each subject is fed only by a page callback below and exposed read-only through an Observe
    /// property.
    /// </summary>
    private readonly Subject<TransformedTextInfo> insertRequests = new();
    private readonly Subject<string> sourceTextChanges = new();
    private readonly Subject<string> targetTextChanges = new();
    private readonly Subject<RewriteRequest> openInWriteRequests = new();

    public override string BrowserId => "Translator";

    protected override ViewOpenedKind ViewOpenedKind => ViewOpenedKind.Translator;

    public required IAccountPreferencesHandling AccountPreferencesHandling { get; init; }

    public required ITranslationHistoryHandling TranslationHistoryHandling { get; init; }

    public required Lazy<ISpeechPlayer> SpeechPlayer { get; init; }

    /// <summary>
    /// Set to true only after the subscription check passes in TranslateAsync, and back to false
    /// when the page reports OnTranslationReady.
    /// </summary>
    public bool IsTranslating { get; private set; }

    public IObservable<TransformedTextInfo> ObserveInsertRequest => insertRequests.AsObservable();

    public IObservable<string> ObserveSourceTextChanges => sourceTextChanges.AsObservable();

    public IObservable<string> ObserveTargetTextChanges => targetTextChanges.AsObservable();

    public IObservable<RewriteRequest> ObserveOpenInWriteRequest => openInWriteRequests.AsObservable();

    /// <summary>
    /// Most dependencies pass straight to the base bridge; only the ones used by this class are
    /// also kept in fields.
    /// </summary>
    public TextTranslatorBridge(
        ICurrentUser currentUser,
        ICurrentUserFeatures currentUserFeatures,
        IDisplayExternalSitesForBrowser displayExternalSitesForBrowser,
        IDisplayScreenCaptureView displayScreenCaptureView,
        ISwitchMainWindowPage switchMainWindowPage,
        ICultures cultures,
        IUiThemingViewModel uiThemingViewModel,
        ITranslationHistoryConsent translationHistoryConsent,
        ITextTranslatorConfigurationHandling textTranslatorConfigurationHandling,
        IWebViewConfigurationProvider webViewConfigurationProvider,
        IDateTimeOffsetSource dateTimeOffsetSource,
        IDisplayFeaturesModalView displayFeaturesModalView,
        IFeaturesModalReadState featuresModalReadState,
        IInstallationDateProvider installationDateProvider,
        ISetCurrentProCountryState setCurrentProCountryState,
        IDisplayOidcLogin displayOidcLogin,
        TextTranslatorStore textTranslatorStore,
        Lazy<IDocTransBridge> lazyDocTransBridge,
        IRedactor redactor,
        IEventPublisher eventPublisher,
        ITextPaster textPaster,
        IDisplayPreferencesView displayPreferencesView,
        Lazy<IInactiveSubscriptionChecker> lazyInactiveSubscriptionChecker,
        ICurrentIdentity currentIdentity,
        Func<TranslatorState, TranslatorStateDto> translatorStateDtoFactory,
        IDisplayOidcSignUp displayOidcSignUp,
        IMainWindowActivationObserver mainWindowActivationObserver,
        IMainWindowMinimizedObserver mainWindowMinimizedObserver)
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
            textTranslatorConfigurationHandling,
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
        this.cultures = cultures;
        this.uiThemingViewModel = uiThemingViewModel;
        this.currentUser = currentUser;
        this.translationHistoryConsent = translationHistoryConsent;
        this.dateTimeOffsetSource = dateTimeOffsetSource;
        this.textTranslatorStore = textTranslatorStore;
        this.lazyDocTransBridge = lazyDocTransBridge;
        this.lazyInactiveSubscriptionChecker = lazyInactiveSubscriptionChecker;
        this.translatorStateDtoFactory = translatorStateDtoFactory;

        // Disposing the bridge disposes these subjects too; the page callbacks test IsDisposed
        // before pushing, since OnNext on a disposed Rx subject throws.
        insertRequests.DisposeLaterBy(CompositeDisposable);
        sourceTextChanges.DisposeLaterBy(CompositeDisposable);
        targetTextChanges.DisposeLaterBy(CompositeDisposable);
        openInWriteRequests.DisposeLaterBy(CompositeDisposable);

        // Consent changes reach the page only while scripts can run and only for the signed-in
        // user; the page call's task is not awaited.
        translationHistoryConsent.ObserveUserConsentChanges
            .Where(consent => IsScriptExecutable && consent.UserId == currentUser.User.UserId)
            .Subscribe(consent => IsHistoryActivatedChangedAsync(consent.State))
            .DisposeLaterBy(CompositeDisposable);
    }

    /// <summary>
    /// The braces are doubled because of the interpolated string; a failed binding is only logged
    /// in the page console.
    /// </summary>
    protected override string BuildJavaScriptInit() => $@"CefSharp.BindObjectAsync('{javaScriptRepositoryName}')
                      .then(function(result) {{{appInterfaceGetter}.init();console.log('App initialized');}}, 
                            function(reason) {{ 
                                console.log('Binding error: ' + reason); }});";

    /// <summary>Gives the page back what it held before a restart, and the user's history choice and glossary.</summary>
    protected override async void OnAppBrowserInitialized()
    {
        // Take also deletes the stored state, so a saved state is restored at most once.
        if (textTranslatorStore.Take() is { } storedState)
        {
            await SetTranslatorStateAsync(storedState);
        }

        // The page learns the current consent here, and later changes arrive through the
        // subscription made in the constructor.
        await IsHistoryActivatedChangedAsync(translationHistoryConsent.GetConsent(currentUser.User.UserId));

        // Guid.Empty means no active glossary, so the page keeps its default.
        if (AccountPreferencesHandling.ActiveGlossaryId != Guid.Empty)
        {
            await SetGlossaryAsync(AccountPreferencesHandling.ActiveGlossaryId);
        }
    }

    #region App to page

    /// <summary>
    /// Translates text in the page, tagging it with where the request came from and, optionally,
    /// the app the text came from.
    /// </summary>
    public async Task TranslateAsync(
        string text,
        IDictionary<string, object>? formattedText = null,
        TranslateRequestSource source = TranslateRequestSource.Unspecified,
        string? sourceAppName = null)
    {
        // Any result other than IsActive returns silently: nothing is sent and IsTranslating stays
        // unchanged.
        if (await lazyInactiveSubscriptionChecker.Value.CheckAsync() != InactiveSubscriptionCheckResult.IsActive)
        {
            return;
        }

        IsTranslating = true;
        // The source enum goes to the page as its name, so TranslateRequestSource.ScreenCapture
        // arrives as "ScreenCapture".
        await ExecuteWhenReadyAsync("translate", new TranslateRequest(text, formattedText, source.ToString(), sourceAppName));
    }

    public Task SignalShortcutCalledWithEmptyTextAsync() => ExecuteAsync("signalShortcutCalledWithEmptyText");

    /// <summary>
    /// A null answer from the page becomes an empty string, so callers never get null;
    /// GetTargetTextAsync does the same.
    /// </summary>
    public async Task<string> GetSourceTextAsync() => await EvaluateAsync<string>("getSourceText") ?? string.Empty;

    public Task SetSourceTextAsync(string sourceText) => ExecuteAsync("setSourceText", sourceText);

    public Task ClearSourceTextAsync() => ExecuteAsync("clearSourceText");

    public async Task<string> GetTargetTextAsync() => await EvaluateAsync<string>("getTargetText") ?? string.Empty;

    public async Task<CultureInfo> GetSourceLanguageAsync() => ToCulture(await EvaluateAsync<string>("getSourceLanguage"));

    /// <summary>
    /// Only the culture's name goes to the page, for example "de-DE".
    /// </summary>
    public Task SetSourceLanguageAsync(CultureInfo culture) => ExecuteAsync("setSourceLanguage", culture.Name);

    public async Task<CultureInfo> GetTargetLanguageAsync() => ToCulture(await EvaluateAsync<string>("getTargetLanguage"));

    public Task SetTargetLanguageAsync(CultureInfo culture) => ExecuteAsync("setTargetLanguage", culture.Name);

    /// <summary>
    /// The mode is sent in lower case, for example FormalityMode.Automatic as "automatic".
    /// </summary>
    public Task SetFormalityModeAsync(FormalityMode formalityMode) => ExecuteAsync("setFormalityMode", formalityMode.ToString().ToLowerInvariant());

    /// <summary>
    /// Parsing ignores case, so the lower-case name sent above parses back; a null or unknown
    /// answer falls back to Automatic.
    /// </summary>
    public async Task<FormalityMode> GetFormalityModeAsync() =>
        Enum.TryParse<FormalityMode>(await EvaluateAsync<string>("getFormalityMode"), true, out var formalityMode) ? formalityMode : FormalityMode.Automatic;

    public Task SetGlossaryAsync(Guid glossaryId) => ExecuteWhenReadyAsync("setGlossary", glossaryId.ToString());

    /// <summary>
    /// An unparsable or null id gives Guid.Empty, the same value OnAppBrowserInitialized treats as
    /// having no glossary.
    /// </summary>
    public async Task<Guid> GetGlossaryAsync() => Guid.TryParse(await EvaluateAsync<string>("getGlossary"), out var glossaryId) ? glossaryId : Guid.Empty;

    public Task SetGlossaryEnabledAsync(bool isGlossaryEnabled) => ExecuteAsync("setGlossaryEnabled", isGlossaryEnabled);

    /// <summary>
    /// Unlike the other getters, a null from the page passes through unchanged.
    /// </summary>
    public Task<bool?> IsGlossaryEnabledAsync() => EvaluateAsync<bool?>("isGlossaryEnabled");

    /// <summary>
    /// Unlike SetTranslatorStateAsync, this sends the mapped language codes and source text only,
    /// not the target text.
    /// </summary>
    public Task ApplyTranslatorStateAsync(TranslatorState translatorState) =>
        ExecuteWhenReadyAsync("applyTranslatorState", translatorStateDtoFactory(translatorState));

    public Task LoadTranslationAsync(HistoryItem historyItem) => ExecuteWhenReadyAsync("loadTranslation", historyItem);

    public Task LoadHistoryItemAsync(HistoryItem historyItem) => ExecuteWhenReadyAsync("loadHistoryItem", historyItem);

    /// <summary>
    /// The page gets a plain boolean: true only for ConsentGiven, false for every other consent
    /// state.
    /// </summary>
    public Task IsHistoryActivatedChangedAsync(TranslationHistoryUserConsentState translationHistoryConsentState) =>
        ExecuteWhenReadyAsync("isHistoryActivatedChanged", translationHistoryConsentState == TranslationHistoryUserConsentState.ConsentGiven);

    public Task<IImmutableList<CultureInfo>> GetLastUsedSourceLanguagesAsync() => GetLanguagesAsync("getLastUsedSourceLanguages");

    public Task<IImmutableList<CultureInfo>> GetLastUsedTargetLanguagesAsync() => GetLanguagesAsync("getLastUsedTargetLanguages");

    /// <summary>
    /// Reads the page's current languages and texts so they can be saved and restored later.
    /// </summary>
    public async Task<TextTranslatorStoreState> GetTranslatorStateAsync()
    {
        // The page object arrives untyped and its fields are read by name; a null result gives a
        // default state.
        var state = await EvaluateAsync<object>("getTranslatorState");
        // Note the page keys srcLang and srcText here, which differ from the sourceLang key of
        // TranslatorStateDto; a missing key becomes an empty string.
        return state is null
            ? new TextTranslatorStoreState()
            : new TextTranslatorStoreState
            {
                SourceLanguage = ReadString(state, "srcLang"),
                SourceText = ReadString(state, "srcText"),
                TargetLanguage = ReadString(state, "targetLang"),
                TargetText = ReadString(state, "targetText")
            };
    }

    /// <summary>
    /// Sends a previously stored state back to the page; OnAppBrowserInitialized uses this after a
    /// restart.
    /// </summary>
    public Task SetTranslatorStateAsync(TextTranslatorStoreState state) => ExecuteWhenReadyAsync("setTranslatorState", state);

    /// <summary>Keeps what the page shows so that it comes back after the app restarts.</summary>
    public async Task SaveStateFromTranslatorAsync() => textTranslatorStore.Save(await GetTranslatorStateAsync());

    #endregion

    #region Page to app

    /// <summary>
    /// Both arguments are ignored; the page's login check only triggers a reapplication of the
    /// current theme, and that task is not awaited.
    /// </summary>
    public void OnLoginStatusChecked(bool usingAnAccount, string logoutReasonText) => _ = SetUiThemeAsync(uiThemingViewModel.AppliedTheme);

    /// <summary>
    /// Feeds ObserveSourceTextChanges.
    /// </summary>
    public void OnSourceTextChanged(string newSourceText)
    {
        if (!CompositeDisposable.IsDisposed)
        {
            sourceTextChanges.OnNext(newSourceText);
        }
    }

    /// <summary>The page has translated: the new target text.</summary>
    public void OnTranslationReady(string newTargetText)
    {
        // Cleared before the disposal check, so the flag resets even after the bridge is disposed.
        IsTranslating = false;
        if (!CompositeDisposable.IsDisposed)
        {
            targetTextChanges.OnNext(newTargetText);
        }
    }

    /// <summary>The user wants the translation put into the program the text came from.</summary>
    public void InsertTranslation(string translatedTextInfoJson)
    {
        // Deserializing the JSON text "null" yields null, and in that case nothing is pushed.
        var dto = JsonConvert.DeserializeObject<TranslatedTextInfoDto>(translatedTextInfoJson);
        if (dto is not null && !CompositeDisposable.IsDisposed)
        {
            insertRequests.OnNext(dto.ToTranslatedTextInfo(cultures));
        }
    }

    /// <summary>
    /// Reads sourceText, sourceLang and sourceAppName from the page object; an unresolved language
    /// leaves sourceLanguage at its default.
    /// </summary>
    public void OpenInWrite(object payload)
    {
        var sourceText = ReadString(payload, "sourceText");
        cultures.TryResolveLanguageCode(ReadString(payload, "sourceLang"), out var sourceLanguage);
        // The two remaining RewriteRequest arguments are passed as null.
        openInWriteRequests.OnNext(new RewriteRequest(sourceText, sourceLanguage!, null!, null!, ReadString(payload, "sourceAppName")));
    }

    /// <summary>The page's listen button: the text read in its language by the speech player.</summary>
    public void Speak(object request)
    {
        // Speech starts only when the DTO converts and its language code resolves to a culture; a
        // missing speed is passed as 0.
        var dto = SpeakRequestDto.OfDynamic((dynamic)request) as SpeakRequestDto;
        if (dto is not null && cultures.TryResolveLanguageCode(dto.Language, out var language))
        {
            SpeechPlayer.Value.Speak(new SpeakRequest(dto.Text, language, dto.Speed ?? 0));
        }
    }

    /// <summary>
    /// The speech player is created on the first Value access, whichever of these members is called
    /// first.
    /// </summary>
    public void StopSpeak() => SpeechPlayer.Value.StopSpeak();

    public bool IsSpeaking() => SpeechPlayer.Value.IsSpeaking();

    public bool IsSpeakerInstalled(string languageCode) => SpeechPlayer.Value.IsSpeakerInstalled(languageCode);

    /// <summary>Documents dropped on the translator page go to the Document tab.</summary>
    public void ImportFiles(string contentJson) => _ = lazyDocTransBridge.Value.ImportFilesFromWebAsync(contentJson);

    /// <summary>
    /// Called from the page; the capture's detected text then goes through TranslateAsync, so it is
    /// subject to the same subscription check.
    /// </summary>
    public async void StartScreenCapture()
    {
        var screenCaptureResult = await DisplayScreenCaptureAsync();
        if (screenCaptureResult is not null)
        {
            await TranslateAsync(screenCaptureResult.DetectedText, source: TranslateRequestSource.ScreenCapture);
        }
    }

    /// <summary>A translation the user keeps: into the history, when the user agreed to one.</summary>
    public void AddToHistory(object item)
    {
        // Consent is checked on every call for the signed-in user, so a revoked consent stops
        // saving immediately.
        var user = currentUser.User;
        if (translationHistoryConsent.GetConsent(user.UserId) != TranslationHistoryUserConsentState.ConsentGiven)
        {
            return;
        }

        var sourceText = ReadString(item, "sourceText");
        var targetText = ReadString(item, "targetText");
        // Each entry gets a new id and the current UTC time; lengths count UTF-16 characters, so
        // "Hallo" gives 5.
        TranslationHistoryHandling.Save(new TranslationHistoryItem(
            Guid.NewGuid(),
            dateTimeOffsetSource.UtcNow,
            ReadString(item, "sourceLang"),
            sourceText,
            ReadString(item, "targetLang"),
            targetText,
            ReadString(item, "payload"),
            sourceText.Length,
            targetText.Length,
            user.UserId));
    }

    #endregion

    /// <summary>
    /// A null code, or one the cultures cannot resolve, gives null.
    /// </summary>
    private CultureInfo ToCulture(string? languageCode) =>
        languageCode is not null && cultures.TryResolveLanguageCode(languageCode, out var culture) ? culture : null!;

    /// <summary>
    /// Reads a list of language codes from the named page function and keeps only those that
    /// resolve to cultures.
    /// </summary>
    private async Task<IImmutableList<CultureInfo>> GetLanguagesAsync(string functionName)
    {
        // A null list becomes empty; an element that is not a string, or a code that cannot be
        // resolved, is dropped, so ["de", 5] yields just the culture for "de" when "de" resolves.
        var languageCodes = await EvaluateAsync<List<object>>(functionName) ?? [];
        return languageCodes
            .Select(code => code as string is { } languageCode && cultures.TryResolveLanguageCode(languageCode, out var culture) ? culture : null)
            .OfType<CultureInfo>()
            .ToImmutableList();
    }

    // The page's objects arrive as ExpandoObjects.
    private static string ReadString(object value, string name) =>
        value is IDictionary<string, object> properties && properties.TryGetValue(name, out var property) && property is string text
            ? text
            : string.Empty;

    /// <summary>What the page's translate function receives.</summary>
    private sealed record TranslateRequest(
        [property: JsonProperty("text")] string Text,
        [property: JsonProperty("formattedText")] IDictionary<string, object>? FormattedText,
        [property: JsonProperty("source")] string Source,
        [property: JsonProperty("sourceAppName")] string? SourceAppName);
}
