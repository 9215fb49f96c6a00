/*
 * Carries state and events in both directions between the app and a page's window.appBridge.
 * Changes in app state are pushed to the page: configuration, theme, access token and minimize
 * state. Each is sent only while IsScriptExecutable is true, and a change dropped at that point is
 * not sent later. The page calls the public methods to signal readiness, read and write settings,
 * renew tokens, open views, log and report usage. Subclasses supply ViewOpenedKind and do their
 * own setup in OnAppBrowserInitialized.
 */
using System;
using System.Globalization;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Redact;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Browser.Dto;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Theming;

namespace DeepL.ViewModels.Browser;

// The part every web app of the main window shares: the app's calls into the page (window.appBridge) that IAppBridge
// names, and the page's calls into the app through the bound object (public methods, camelCased on the page).
public abstract class AbstractAppBridge : AbstractJavascriptBridge, IAppBridge
{
    /// <summary>
    /// Starts as false and turns true when the page calls OnPageReady. Subscribers to
    /// ObservePageReady get the current value at once.
    /// </summary>
    private readonly BehaviorSubject<bool> pageReady = new(false);
    private readonly IDisplayScreenCaptureView displayScreenCaptureView;
    private readonly IDisplayOidcLogin displayOidcLogin;
    private readonly IDisplayOidcSignUp displayOidcSignUp;
    private readonly IWebViewConfigurationProvider webViewConfigurationProvider;
    private readonly IBrowserConfigurationHandling browserConfigurationHandling;
    private readonly IRedactor redactor;
    private readonly IDisplayExternalSitesForBrowser displayExternalSitesForBrowser;
    private readonly IDisplayPreferencesView displayPreferencesView;
    private readonly IDisplayFeaturesModalView displayFeaturesModalView;
    private readonly ICurrentIdentity currentIdentity;
    private readonly IInstallationDateProvider installationDateProvider;
    private readonly ISetCurrentProCountryState setCurrentProCountryState;

    /// <summary>
    /// Must be set by the object initializer. RecordFeatureUsage writes to it.
    /// </summary>
    public required IFeatureUsageHistory FeatureUsageHistory { get; init; }

    /// <summary>
    /// Passed with OpenUrl and ShowProSite so the external-site display knows which view made the
    /// request.
    /// </summary>
    protected abstract ViewOpenedKind ViewOpenedKind { get; }

    public bool IsPageReady => pageReady.Value;

    public IObservable<bool> ObservePageReady => pageReady.AsObservable();

    protected AbstractAppBridge(
        string javascriptRepositoryName,
        string appInterfaceGetter,
        IUiThemingViewModel uiThemingViewModel,
        ICurrentUserFeatures currentUserFeatures,
        IDisplayScreenCaptureView displayScreenCaptureView,
        ICultures cultures,
        ICurrentUser currentUser,
        IDisplayOidcLogin displayOidcLogin,
        IWebViewConfigurationProvider webViewConfigurationProvider,
        IBrowserConfigurationHandling browserConfigurationHandling,
        IEventPublisher eventPublisher,
        IRedactor redactor,
        IDisplayExternalSitesForBrowser displayExternalSitesForBrowser,
        ITextPaster textPaster,
        IDisplayPreferencesView displayPreferencesView,
        IDisplayFeaturesModalView displayFeaturesModalView,
        IFeaturesModalReadState featuresModalReadState,
        ISwitchMainWindowPage switchMainWindowPage,
        ICurrentIdentity currentIdentity,
        IInstallationDateProvider installationDateProvider,
        ISetCurrentProCountryState setCurrentProCountryState,
        IDisplayOidcSignUp displayOidcSignUp,
        IMainWindowActivationObserver mainWindowActivationObserver,
        IMainWindowMinimizedObserver mainWindowMinimizedObserver)
        : base(javascriptRepositoryName, appInterfaceGetter)
    {
        this.displayScreenCaptureView = displayScreenCaptureView;
        this.displayOidcLogin = displayOidcLogin;
        this.displayOidcSignUp = displayOidcSignUp;
        this.webViewConfigurationProvider = webViewConfigurationProvider;
        this.browserConfigurationHandling = browserConfigurationHandling;
        this.redactor = redactor;
        this.displayExternalSitesForBrowser = displayExternalSitesForBrowser;
        this.displayPreferencesView = displayPreferencesView;
        this.displayFeaturesModalView = displayFeaturesModalView;
        this.currentIdentity = currentIdentity;
        this.installationDateProvider = installationDateProvider;
        this.setCurrentProCountryState = setCurrentProCountryState;

        // Every subscription below is tied to CompositeDisposable, so disposing the bridge ends
        // them all.
        pageReady.DisposeLaterBy(CompositeDisposable);

        // What changes in the app while the page runs is passed on to it.
        webViewConfigurationProvider.ObserveChanges
            .Where(_ => IsScriptExecutable)
            .Subscribe(change => OnConfigChangedAsync(change.Key, change.Value))
            .DisposeLaterBy(CompositeDisposable);
        // The Task from SetUiThemeAsync is not awaited, so a failure is not seen by this
        // subscription.
        uiThemingViewModel.ObserveAppliedThemeChanges
            .Where(_ => IsScriptExecutable)
            .Subscribe(theme => SetUiThemeAsync(theme))
            .DisposeLaterBy(CompositeDisposable);
        // Pushes each new access token to the page with the same DTO that RenewAccessToken
        // returns.
        currentIdentity.ObserveAccessTokenChanges
            .Where(_ => IsScriptExecutable)
            .Subscribe(accessToken => ExecuteAsync("onAccessTokenChanged", new OnAccessTokenChangedDto(accessToken)))
            .DisposeLaterBy(CompositeDisposable);
        // DistinctUntilChanged runs before the filter. A state dropped while scripts can't run
        // still counts as the last one seen, so a repeat of that same state later is not sent
        // either.
        mainWindowMinimizedObserver.ObserveMainWindowMinimized
            .DistinctUntilChanged()
            .Where(_ => IsScriptExecutable)
            .Subscribe(isMinimized => _ = isMinimized ? OnAppEnteredBackgroundAsync() : OnAppEnteredForegroundAsync())
            .DisposeLaterBy(CompositeDisposable);
    }

    protected abstract void OnAppBrowserInitialized();

    /// <summary>
    /// Sealed, so subclasses cannot replace this. They hook in through OnAppBrowserInitialized.
    /// </summary>
    protected sealed override void OnBrowserInitialized() => OnAppBrowserInitialized();

    /// <summary>Lets the user capture a region of the screen; null when cancelled.</summary>
    protected Task<ScreenCaptureResult?> DisplayScreenCaptureAsync() =>
        displayScreenCaptureView.ShowAsync(ScreenCaptureViewTrigger.ButtonClick, Array.Empty<CultureInfo>());

    #region App to page

    public Task IsScreenCaptureChangedAsync(bool isScreenCaptureAvailable) => ExecuteAsync("isScreenCaptureChanged", isScreenCaptureAvailable);

    /// <summary>
    /// The theme is sent as the lower-cased name of its web theme value.
    /// </summary>
    public Task SetUiThemeAsync(SupportedUiTheme uiTheme) => ExecuteAsync("setUiTheme", uiTheme.ToWebUiTheme().ToString().ToLowerInvariant());

    /// <summary>
    /// Both tabs are sent as their enum member names.
    /// </summary>
    public Task TabSwitchedAsync(TranslatorTabSwitchTab switchedFrom, TranslatorTabSwitchTab switchedTo) =>
        ExecuteAsync("tabSwitched", switchedFrom.ToString(), switchedTo.ToString());

    public Task AvailableSpeakersChangedAsync() => ExecuteAsync("availableSpeakersChanged");

    public Task SetFocusToSourceTextFieldAsync() => ExecuteAsync("setFocusToSourceTextField");

    public Task SoftReloadAsync() => ExecuteAsync("softReload");

    public Task OnConfigChangedAsync(string key, string value) => ExecuteAsync("onConfigChanged", key, value);

    public Task ToggleBlockStateAsync(bool isBlocked) => ExecuteAsync("toggleBlockState", isBlocked);

    public Task OnAppEnteredForegroundAsync() => ExecuteAsync("onAppEnteredForeground");

    public Task OnAppEnteredBackgroundAsync() => ExecuteAsync("onAppEnteredBackground");

    #endregion

    #region Page to app

    /// <summary>
    /// SetBrowserReadySignal runs first, so anything reacting to ObservePageReady turning true
    /// finds the browser already signalled ready.
    /// </summary>
    public void OnPageReady()
    {
        SetBrowserReadySignal();
        pageReady.OnNext(true);
    }

    /// <summary>A setting of the page: its own (kept in the settings file), else one the app offers to web pages.</summary>
    public string? GetConfig(string key) => browserConfigurationHandling.Load(key) ?? webViewConfigurationProvider.GetConfig(key);

    /// <summary>
    /// True when either source has the key, the same two sources GetConfig looks in.
    /// </summary>
    public bool ExistsConfig(string key) => browserConfigurationHandling.Exists(key) || webViewConfigurationProvider.ExistsConfig(key);

    /// <summary>
    /// Writes only the page's own store. Values from webViewConfigurationProvider cannot be changed
    /// here, and after DeleteConfig GetConfig can still return the provider's value for that key.
    /// </summary>
    public void SetConfig(string key, string value) => browserConfigurationHandling.Save(key, value);

    public void DeleteConfig(string key) => browserConfigurationHandling.Delete(key);

    /// <summary>
    /// The page passes a dynamic object. With an ExpirationThreshold present, that threshold goes
    /// to the identity; otherwise the parameterless overload is used. The result has the same shape
    /// as the pushed onAccessTokenChanged.
    /// </summary>
    public async Task<object> RenewAccessToken(object request)
    {
        var requestDto = RenewAccessTokenRequestDto.FromDynamic(request);
        var accessToken = requestDto.ExpirationThreshold is { } expirationThreshold
            ? await currentIdentity.GetOrRefreshAccessTokenAsync(expirationThreshold)
            : await currentIdentity.GetOrRefreshAccessTokenAsync();
        return new OnAccessTokenChangedDto(accessToken);
    }

    public void ShowLogin() => displayOidcLogin.Show();

    public void ShowSignUp(string utmCampaign) => displayOidcSignUp.Show(utmCampaign);

    public void OpenUrl(string url, bool isRelative) => displayExternalSitesForBrowser.ShowExternalSiteFromWebView(url, ViewOpenedKind, isRelative);

    public void ShowProSite(string utmCampaign) => displayExternalSitesForBrowser.ShowProSiteFromWebView(utmCampaign, ViewOpenedKind);

    /// <summary>
    /// The name is matched without regard to case. Any name that does not parse opens
    /// ShowPreferencePage.Default.
    /// </summary>
    public void ShowPreferences(string page) =>
        displayPreferencesView.Show(Enum.TryParse<BrowserShowPreferencePage>(page, true, out var preferencePage)
            ? preferencePage.ToShowPreferencePage()
            : ShowPreferencePage.Default);

    public void ShowFeaturesModal() => displayFeaturesModalView.Show(FeaturesModalOpenedFrom.MainWindow);

    public void WriteLog(object data)
    {
        // Only the message goes through the redactor. The category and browser id are logged as
        // they arrive.
        var logData = LogDataDto.FromDynamic(data);
        Logger.Info("Web page {Browser} [{Category}]: {Message}", BrowserId, logData.Category, redactor.Redact(logData.Message));
    }

    public void RecordFeatureUsage(object request) => FeatureUsageHistory.RecordUsage(FeatureUsageHistoryItemDto.OfDynamic(request).Feature);

    /// <summary>
    /// True maps to ProCountry, false to NonProCountry.
    /// </summary>
    public void SetProCountry(bool isProCountry) =>
        setCurrentProCountryState.ProCountry = isProCountry ? ProCountryState.ProCountry : ProCountryState.NonProCountry;

    /// <summary>
    /// Milliseconds since the Unix epoch, returned as a double so the page gets it as a plain
    /// number.
    /// </summary>
    public double GetInstallationDate() => installationDateProvider.InstallationDate.ToUnixTimeMilliseconds();

    #endregion
}
