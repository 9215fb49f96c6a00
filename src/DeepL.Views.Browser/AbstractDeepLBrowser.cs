/*
 * Hosts a Chromium page inside a WinForms control and drives its lifecycle from creation to
 * disposal. It binds the JavaScript bridge, publishes load progress into the browser view model's
 * status, and runs follow-up steps in a set order once CEF reports the browser initialized:
 * preferences, proxy, first URL load, timeout watch, proxy-change subscription, focus and an
 * instance cookie. A successful main-frame load sets the status to LoadedFinishing and runs the
 * bridge's init script, retrying on a timer until the bridge calls OnJavaScriptInitReady, which
 * sets LoadedOk. Reloads are collapsed through a shared interlocked flag. Spontaneous main-frame
 * aborts trigger a bounded number of automatic reloads.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms.Integration;
using CefSharp;
using CefSharp.DevTools;
using CefSharp.DevTools.DOM;
using CefSharp.Enums;
using CefSharp.JavascriptBinding;
using CefSharp.ModelBinding;
using CefSharp.WinForms;
using DeepL.Utilities;
using DeepL.Utilities.Constants;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Http;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.App;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Browser.Configuration;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Proxy;
using DeepL.Views.Browser.Download;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Helper;
using Cookie = CefSharp.Cookie;
using JavascriptResponse = DeepL.ViewModels.Browser.JavascriptResponse;

namespace DeepL.Views.Browser;

public abstract partial class AbstractDeepLBrowser : ChromiumWebBrowser, IDeepLBrowser
{
    private const string browserSpellCheckingPreferenceName = "browser.enable_spellchecking";
    /// <summary>
    /// Delay before the single retry of a reload that found no valid main frame.
    /// </summary>
    private static readonly TimeSpan reloadDelay = TimeSpan.FromMilliseconds(200);
    /// <summary>
    /// How long the page may stay in LoadedFinishing before the init script is run again.
    /// </summary>
    private static readonly TimeSpan initScriptTimeout = TimeSpan.FromSeconds(5);
    /// <summary>
    /// After this time the status is checked once and a warning is logged if the page is still
    /// loading; nothing else is done.
    /// </summary>
    private static readonly TimeSpan pageLoadTimeout = TimeSpan.FromSeconds(30);

    private readonly ICefWrapper cefWrapper;

    private readonly IInstanceProxyHandlingViewModel instanceProxyHandlingViewModel;

    private readonly ILogger logger;

    private readonly IHaveMainScheduler haveMainScheduler;

    /// <summary>
    /// Owns every long-lived subscription and timer created here, so Dispose can tear them all down
    /// at once.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();

    /// <summary>
    /// Starts at false and replays the latest value, so late subscribers still learn whether the
    /// browser is initialized.
    /// </summary>
    private readonly BehaviorSubject<bool> isBrowserInitializedSubject = new(false);

    /// <summary>
    /// Set when a reload attempt found no valid main frame and one delayed retry is already
    /// scheduled.
    /// </summary>
    private bool retryReload;

    /// <summary>
    /// Used as a 0/1 flag through Interlocked because load events arrive on CEF threads; 1 means a
    /// reload is in flight and further ReloadPage calls are ignored.
    /// </summary>
    private int isReloading;

    /// <summary>
    /// Counts automatic reloads after spontaneous main-frame aborts; reset to 0 by each main-frame
    /// load with status 200.
    /// </summary>
    private int abortRecoveryRetries;

    private const int maxAbortRecoveryRetries = 3;

    /// <summary>
    /// Counts init-script reruns for the current main-frame load; set past the maximum by
    /// OnJavaScriptInitReady so no further rerun happens.
    /// </summary>
    private int initScriptRetries;

    private const int maxInitScriptRetries = 3;

    /// <summary>
    /// Holds the single pending init-script retry timer; replacing it disposes the previous one so
    /// at most one is waiting.
    /// </summary>
    private IDisposable initScriptRetrySubscription;

    public IObservable<bool> ObserveIsBrowserInitializedChanged => isBrowserInitializedSubject.AsObservable();

    public IBrowserViewModel BrowserViewModel { get; }

    public IJavascriptBridge JavascriptBridge { get; }

    public required Func<Window, WindowsFormsHost, DeepLFocusHandler> WebViewFocusHandlerFactory { get; init; }

    public required IDateTimeSource DateTimeSource { get; init; }

    public required IAppInfoViewModel AppInfoViewModel { get; init; }

    public required IMainWindowActivationObserver MainWindowActivationObserver { get; init; }

    /// <summary>
    /// True only in LoadedOk, which is reached solely through OnJavaScriptInitReady, so scripts are
    /// treated as runnable only after the bridge has reported ready.
    /// </summary>
    public bool IsScriptExecutable => BrowserViewModel.BrowserStatus == BrowserStatus.LoadedOk;

    public IObservable<bool> ObserveIsScriptExecutable =>
        BrowserViewModel.ObserveBrowserStatus.Select(status => status == BrowserStatus.LoadedOk).DistinctUntilChanged();

    /// <summary>
    /// Subclasses can return false to turn off the automatic reload after a main-frame abort in
    /// BrowserLoadedError.
    /// </summary>
    protected virtual bool ShouldRecoverFromSpontaneousAborts => true;

    protected AbstractDeepLBrowser(
        IBrowserViewModel browserViewModel,
        ICefWrapper cefWrapper,
        IInstanceProxyHandlingViewModel instanceProxyHandlingViewModel,
        ILogger logger,
        IHaveMainScheduler haveMainScheduler,
        IDeepLRequestHandler requestHandler,
        IDeepLDialogHandler dialogHandler,
        Func<IDeepLBrowser, DeepLKeyboardHandler> keyboardHandlerFactory,
        IJavascriptBridge javascriptBridge,
        IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable,
        IDeepLPermissionHandler permissionHandler = null,
        IDeepLDownloadHandler downloadHandler = null)
    {
        BrowserViewModel = browserViewModel;
        this.cefWrapper = cefWrapper;
        this.instanceProxyHandlingViewModel = instanceProxyHandlingViewModel;
        this.logger = logger;
        this.haveMainScheduler = haveMainScheduler;
        JavascriptBridge = javascriptBridge;
        // Handlers are assigned here, before the browser is created, so CEF picks them up;
        // downloads are disabled unless a handler is supplied.
        Dock = System.Windows.Forms.DockStyle.Fill;
        RequestHandler = requestHandler;
        DisplayHandler = new DeepLDisplayHandler(logger, browserDeveloperToolsAvailable);
        DownloadHandler = downloadHandler is null ? new DownloadDisabledHandler() : downloadHandler;
        PermissionHandler = permissionHandler ?? new DeepLPermissionHandler();
        DialogHandler = dialogHandler;
        IsBrowserInitializedChanged += OnIsBrowserInitializedChanged;
        FrameLoadStart += BrowserLoadStart;
        FrameLoadEnd += BrowserFrameLoadEnd;
        LoadError += BrowserLoadedError;
        KeyboardHandler = keyboardHandlerFactory(this);

        // Reload requests arriving before initialization are dropped, since ReloadPageImpl needs a
        // created browser core.
        BrowserViewModel
            .ObserveReloadSignals
            .Where(_ => IsBrowserInitialized)
            .Subscribe(_ => ReloadPage())
            .DisposeLaterBy(compositeDisposable);

        // The activation subscription is attached once, after the first true value, so WasHidden
        // is never sent to a browser that does not exist yet.
        ObserveIsBrowserInitializedChanged
            .Where(initialized => initialized)
            .Take(1)
            .Subscribe(_ =>
            {
                MainWindowActivationObserver
                    .ObserveMainWindowActivation
                    .Subscribe(isActive => { SetBrowserVisibility(!isActive); })
                    .DisposeLaterBy(compositeDisposable);
            })
            .DisposeLaterBy(compositeDisposable);

        // If CEF failed to start, the bridge is not bound and the status switches to the error
        // state instead of waiting for a load.
        if (cefWrapper is { IsInitialized: true, IsError: false })
        {
            JavascriptBridge.BindToBrowser(this);
        }
        else
        {
            this.logger.Warning($"Showing CEF error message to user");
            BrowserViewModel.BrowserStatus = BrowserStatus.CefInitializationError;
        }
    }

    /// <summary>
    /// Converts the WPF brush's ARGB channels into the WinForms BackColor and, when settings exist,
    /// into CEF's background color; a null brush leaves both unchanged.
    /// </summary>
    protected void SetBackgroundColor(System.Windows.Media.SolidColorBrush backgroundColorBrush)
    {
        if (backgroundColorBrush is null)
            return;

        BackColor = System.Drawing.Color.FromArgb(
            backgroundColorBrush.Color.A,
            backgroundColorBrush.Color.R,
            backgroundColorBrush.Color.G,
            backgroundColorBrush.Color.B);

        if (BrowserSettings is not null)
        {
            BrowserSettings.BackgroundColor = BackColor.ToUInt();
        }
    }

    /// <summary>
    /// Entry point for all reloads. Exchange sets the flag to 1 and returns its old value, so a
    /// second call while a reload is pending returns immediately. The flag is cleared later by
    /// BrowserFrameLoadEnd or BrowserLoadedError, by an exception here, or after the delayed retry
    /// in ReloadPageImpl also fails.
    /// </summary>
    public void ReloadPage()
    {
        if (Interlocked.Exchange(ref isReloading, 1) == 1)
        {
            return;
        }

        var currentAddress = Address;

        try
        {
            // Clears the bridge's ready signal before navigating, so readiness is reported again
            // for the new page.
            JavascriptBridge.ClearBrowserReadySignal();
            ReloadPageImpl(currentAddress);
        }
        catch (Exception e)
        {
            Interlocked.Exchange(ref isReloading, 0);
            logger.Warning("Exception during reloading the page: {Exception}", e);
        }
    }

    public void FocusBrowser()
    {
        // Focus is marshalled to the main scheduler, as callers may be on any thread.
        haveMainScheduler.MainScheduler.Schedule(Focus);
    }

    /// <summary>
    /// If the browser is already at the view model's URL it reloads using the cache
    /// (Reload(false)); otherwise it navigates to that URL. With no valid main frame, one retry is
    /// scheduled after 200 ms; if that also fails, the reload flag is cleared so later reloads can
    /// run.
    /// </summary>
    private void ReloadPageImpl(string currentAddress)
    {
        var url = BrowserViewModel.Url;

        if (BrowserCore is not null)
        {
            var mainFrame = this.GetMainFrame();

            if (mainFrame is { IsValid: true })
            {
                if (Equals(currentAddress, url))
                {
                    this.Reload(false);
                }
                else
                {
                    LoadUrl(url);
                }

                retryReload = false;

                return;
            }
        }

        logger.Warning("Could not (re-)load browser page. Browser is not valid.");

        if (!retryReload)
        {
            retryReload = true;

            Observable
                .Timer(reloadDelay)
                .Subscribe(_ => ReloadPageImpl(currentAddress))
                .DisposeLaterBy(compositeDisposable);
        }
        else
        {
            Interlocked.Exchange(ref isReloading, 0);
        }
    }

    /// <summary>
    /// Returns false and logs instead of throwing when CEF cannot open the DevTools window.
    /// </summary>
    public bool TryShowDevTools()
    {
        try
        {
            this.ShowDevTools();

            return true;
        }
        catch (Exception e)
        {
            logger.Warning("Could not open dev tools: {Exception}", e);

            return false;
        }
    }

    public void OnBoundToWindow(Window parentWindow, WindowsFormsHost host)
    {
        // The focus handler depends on the hosting window and WindowsFormsHost, so it is created
        // once they are known.
        FocusHandler = WebViewFocusHandlerFactory(parentWindow, host);
    }

    /// <summary>
    /// Raised by CEF on each change of IsBrowserInitialized. Preferences and proxy are awaited
    /// before LoadUrl so the first page request already uses them. The timeout check starts with
    /// that load, and the proxy-change subscription only after the initial proxy has been applied.
    /// Being async void, an exception thrown by these steps is not returned to any caller.
    /// </summary>
    private async void OnIsBrowserInitializedChanged(object sender, EventArgs e)
    {
        isBrowserInitializedSubject.OnNext(IsBrowserInitialized);

        if (IsBrowserInitialized && !cefWrapper.IsError)
        {
            OnBrowserInitialized();
            await SetBrowserPreferencesAsync();
            await ApplyProxyToWebViewAsync();
            LoadUrl(BrowserViewModel.Url);
            SchedulePageLoadTimeoutCheck();
            StartObservingFutureProxyChanges();
            SetBrowserFocus();

            // 1 year from now
            SetInstanceIdCookie();
        }
    }

    /// <summary>
    /// Writes the app instance id into a persistent cookie through SetCookie, scoped to the view
    /// model's URL and the app cookie domain.
    /// </summary>
    private void SetInstanceIdCookie()
    {
        SetCookie(
            new NativeCookie
            {
                Domain = AppConstants.AppCookieDomain,
                Expires = DateTimeSource.UtcNow + TimeSpan.FromDays(365),
                Name = "dapUid",
                Path = "/",
                Value = AppInfoViewModel.InstanceId.ToString()
            });
    }

    /// <summary>
    /// Status updates and the subclass hook run on the main scheduler, since this event is raised
    /// off the UI thread.
    /// </summary>
    private void BrowserLoadStart(object sender, FrameLoadStartEventArgs e)
    {
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            BrowserViewModel.BrowserStatus = BrowserStatus.LoadingStarted;
            OnBrowserLoadStart(e);
        });
    }

    /// <summary>
    /// Aborted loads return early and only clear the reload flag. A 200 on the main frame resets
    /// the abort counter, moves to LoadedFinishing and starts the init script with its retry timer;
    /// subframe loads only reach the hook. Any other code sets an error or blocked status for the
    /// main frame and is logged. The reload flag is cleared in every case.
    /// </summary>
    private void BrowserFrameLoadEnd(object sender, FrameLoadEndEventArgs e)
    {
        if (e.HttpStatusCode == (int)CefErrorCode.Aborted)
        {
            Interlocked.Exchange(ref isReloading, 0);
            return;
        }

        var isMainFrame = e.Frame.IsMain;

        if (e.HttpStatusCode == 200)
        {
            if (isMainFrame)
                Interlocked.Exchange(ref abortRecoveryRetries, 0);

            haveMainScheduler.MainScheduler.Schedule(() =>
            {
                if (isMainFrame)
                {
                    Interlocked.Exchange(ref initScriptRetries, 0);
                    BrowserViewModel.BrowserStatus = BrowserStatus.LoadedFinishing;

                    JavascriptBridge.ExecuteInitScriptAsync()
                        .HandleException();

                    ScheduleInitScriptRetryIfNeeded();
                }

                OnBrowserLoadEndOk(isMainFrame, e);
            });
        }
        else
        {
            haveMainScheduler.MainScheduler.Schedule(() =>
            {
                if (isMainFrame)
                {
                    BrowserViewModel.BrowserStatus = e.HttpStatusCode == 451 // I.e., user was blocked
                        ? BrowserStatus.LoadedBlocked
                        : BrowserStatus.LoadingError;

                    // CefErrorCode.None is 0, so a zero status sets no message; otherwise, for
                    // example, 404 gives "404 (NotFound)", and a code with no HttpStatusCode name
                    // shows empty parentheses.
                    if (e.HttpStatusCode != (int)CefErrorCode.None)
                    {
                        BrowserViewModel.LoadErrorMessage =
                            $"{e.HttpStatusCode} ({Enum.GetName((HttpStatusCode)e.HttpStatusCode)})";
                    }
                }

                OnBrowserLoadEndNotOk(isMainFrame, e);
            });

            // Logged for subframes too, even though their status change is skipped.
            LogBrowserError(e.HttpStatusCode, e.Url);
        }

        Interlocked.Exchange(ref isReloading, 0);
    }

    /// <summary>
    /// The reload flag is cleared first, and its old value shows whether this error ended a reload
    /// started here.
    /// </summary>
    private void BrowserLoadedError(object sender, LoadErrorEventArgs e)
    {
        var wasReloading = Interlocked.Exchange(ref isReloading, 0) == 1;

        if (e.ErrorCode == CefErrorCode.None)
        {
            // There was no error after all.
            // Not sure if this can happen, but it happened with Error.NETWORK_CHANGED
            // after refreshing frontend while being in translate tab.
            // This also has been reproduced by pressing F5 repeated times.
            return;
        }

        LogBrowserError((int)e.ErrorCode, e.FailedUrl, e.ErrorText);

        // If e.ErrorCode == -3 (CefErrorCode.Aborted), there is no error. The browser page continues to finish loading.
        if (e.ErrorCode != CefErrorCode.Aborted)
        {
            haveMainScheduler.MainScheduler.Schedule(() =>
            {
                BrowserViewModel.BrowserStatus = BrowserStatus.LoadingError;
                BrowserViewModel.LoadErrorMessage = e.ErrorText;
                OnBrowserLoadError(e);
            });

            return;
        }

        // Only spontaneous aborts reach this point; other errors have already returned above.
        if (!ShouldRecoverFromSpontaneousAborts)
        {
            return;
        }

        // Workaround for CefSharp 60: When the browser sends abort (-3) in OnLoadError, we reload the page
        var frame = e.Frame;
        if (frame is not { IsMain: true })
        {
            return;
        }

        // An abort that ended our own reload is not retried, which prevents a reload loop.
        // Otherwise up to three reloads are tried: the counter goes 1, 2, 3 and reloads; the
        // fourth abort makes it 4 and nothing happens until a 200 main-frame load resets it.
        if (!wasReloading && Interlocked.Increment(ref abortRecoveryRetries) <= maxAbortRecoveryRetries)
        {
            ReloadPage();
        }
    }

    /// <summary>
    /// Attaches a BrowserLoadException to the log entry when one can be built for the code and URL,
    /// otherwise logs just the code and message.
    /// </summary>
    private void LogBrowserError(int statusCode, string url, string message = null)
    {
        var browserLoadException = TryCreateBrowserLoadException(statusCode, url);
        if (browserLoadException is not null)
        {
            logger.Warning(
                "Error loading chromium browser page: [StatusCode={StatusCode}] {Message}, {Exception}",
                statusCode,
                message ?? string.Empty,
                browserLoadException);
        }
        else
        {
            logger.Warning(
                "Error loading chromium browser page: [StatusCode={StatusCode}] {Message}",
                statusCode,
                message ?? string.Empty);
        }
    }

    /// <summary>
    /// Building the exception must not interfere with error logging, so any failure is logged and
    /// turns into null.
    /// </summary>
    private BrowserLoadException TryCreateBrowserLoadException(int statusCode, string url)
    {
        try
        {
            return BrowserLoadException.CreateFromCefError(url, statusCode);
        }
        catch (Exception e)
        {
            logger.Warning(
                "Could not create browser load exception (statusCode = {StatusCode}, Url = {Url}): {Exception}",
                statusCode,
                url,
                e);
            return null;
        }
    }

    /// <summary>
    /// Turns off spellchecking in the browser's request context on the CEF UI thread; failures are
    /// logged and the returned task still completes.
    /// </summary>
    private Task SetBrowserPreferencesAsync() =>
        cefWrapper
            .StartInUiThreadAsync(
                () =>
                {
                    try
                    {
                        using (var requestContext = GetBrowser().GetHost().RequestContext)
                        {
                            requestContext.SetPreference(browserSpellCheckingPreferenceName, false, out _);
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Warning("Could not set browser preferences: {Exception}", e);
                    }
                });


    /// <summary>
    /// Each proxy change reapplies the proxy and then reloads the page. Concat runs the applies one
    /// after another in arrival order, so two changes never write the preference at the same time.
    /// Because ApplyProxyToWebViewAsync logs its own exceptions, one failed apply does not end the
    /// subscription.
    /// </summary>
    private void StartObservingFutureProxyChanges()
    {
        try
        {
            instanceProxyHandlingViewModel
                .ObserveChange
                .Select(_ => Observable.FromAsync(ApplyProxyToWebViewAsync))
                .Concat()
                .Subscribe(_ => ReloadPage())
                .DisposeLaterBy(compositeDisposable);
        }
        catch (Exception e)
        {
            logger.Warning("Could not start observing proxy changes: {Exception}", e);
        }
    }

    /// <summary>
    /// LoadedFinishing is set after a main-frame 200 and left only when the bridge reports ready or
    /// a new load starts or fails.
    /// </summary>
    private bool IsWaitingForJavascriptBridgeInit =>
        BrowserViewModel.BrowserStatus == BrowserStatus.LoadedFinishing;

    /// <summary>
    /// Runs the timer only while the page is still waiting. After a 200 load at t=0 with no ready
    /// signal, the script is rerun at 5, 10 and 15 seconds (attempts 1–3), and at 20 seconds the
    /// count reaches 4 and only the exhaustion message is logged.
    /// </summary>
    private void ScheduleInitScriptRetryIfNeeded()
    {
        initScriptRetrySubscription?.Dispose();
        initScriptRetrySubscription = Observable.Timer(initScriptTimeout)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                if (IsDisposed || !IsWaitingForJavascriptBridgeInit)
                {
                    return;
                }

                var retryCount = Interlocked.Increment(ref initScriptRetries);
                if (retryCount <= maxInitScriptRetries)
                {
                    logger.Warning(
                        "Init script did not complete within {Timeout}s, retrying (attempt {Attempt}/{Max})",
                        initScriptTimeout.TotalSeconds,
                        retryCount,
                        maxInitScriptRetries);
                    JavascriptBridge.ExecuteInitScriptAsync().HandleException();
                    // Each rerun schedules the next check, and this replaces the finished
                    // subscription.
                    ScheduleInitScriptRetryIfNeeded();
                }
                else
                {
                    logger.Warning(
                        "Init script retry exhausted after {Max} attempts",
                        maxInitScriptRetries);
                }
            });
    }

    /// <summary>
    /// One-shot diagnostic: 30 seconds after the first LoadUrl, it logs if the status is still
    /// initializing or started; it does not reload or change status.
    /// </summary>
    private void SchedulePageLoadTimeoutCheck()
    {
        Observable.Timer(pageLoadTimeout)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                if (IsDisposed)
                {
                    return;
                }

                var status = BrowserViewModel.BrowserStatus;
                if (status is BrowserStatus.LoadingInitializing or BrowserStatus.LoadingStarted)
                {
                    logger.Warning(
                        "Browser page did not finish loading within {Timeout}s (status={Status}, url={Url})",
                        pageLoadTimeout.TotalSeconds,
                        status,
                        BrowserViewModel.Url);
                }
            })
            .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Sets the Chromium "proxy" preference on the CEF UI thread. When the instance settings can be
    /// applied, the dictionary is {mode: "fixed_servers", server: &lt;built string&gt;}; otherwise
    /// it is {mode: "system"}. A rejected preference, a missing request context or an exception is
    /// logged, never thrown.
    /// </summary>
    private async Task ApplyProxyToWebViewAsync()
    {
        await cefWrapper
            .StartInUiThreadAsync(
                () =>
                {
                    try
                    {
                        using (var requestContext = GetBrowser().GetHost().RequestContext)
                        {
                            if (requestContext is not null)
                            {
                                var proxyMode = "system";

                                var proxyDictionary = new Dictionary<string, object>();
                                if (instanceProxyHandlingViewModel.AreSettingsApplyable)
                                {
                                    proxyMode = "fixed_servers";
                                    proxyDictionary.Add("server", instanceProxyHandlingViewModel.BuildProxyServerString());
                                }

                                proxyDictionary.Add("mode", proxyMode);

                                if (!requestContext.SetPreference("proxy", proxyDictionary, out var error))
                                {
                                    logger.Warning(
                                        "Could not apply proxy settings to webview: '{Error}'",
                                        error);
                                }
                                else
                                {
                                    logger.Info(
                                        "Applied proxy for webview: mode = {Mode}, Url = {Url}",
                                        proxyDictionary.GetValueOrDefault("mode", string.Empty),
                                        proxyDictionary.GetValueOrDefault("server", string.Empty));
                                }
                            }
                            else
                            {
                                logger.Warning("Could not apply proxy settings to webview since we do not have requestcontext");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Warning("Exception during applying proxy settings: {Exception}", e);
                    }
                });
    }

    /// <summary>
    /// Focuses the browser with no follow-up action.
    /// </summary>
    protected void SetBrowserFocus()
    {
        SetBrowserFocus(() => { });
    }

    /// <summary>
    /// Runs the action once the control has focus. The one-shot GotFocus subscription is attached
    /// before Focus() so a focus event raised during that call is not missed. If the browser is not
    /// initialized, neither focus nor the action happens.
    /// </summary>
    protected void SetBrowserFocus(Action afterGotFocusAction)
    {
        haveMainScheduler.MainScheduler.Schedule(
            () =>
            {
                if (IsBrowserInitialized)
                {
                    if (!Focused)
                    {
                        Observable
                            .FromEventPattern<EventArgs>(this, nameof(GotFocus))
                            .Take(1)
                            .Subscribe(_ => afterGotFocusAction.Invoke())
                            .DisposeLaterBy(compositeDisposable);

                        Focus();
                    }
                    else
                    {
                        afterGotFocusAction.Invoke();
                    }
                }
            });
    }

    /// <summary>
    /// Tells the CEF host whether it is hidden; the constructor passes true when the main window is
    /// active, so the browser is reported as hidden then. Calls after the CEF core is destroyed are
    /// ignored.
    /// </summary>
    private void SetBrowserVisibility(bool hidden)
    {
        try
        {
            if (!IsDisposed && IsBrowserInitialized)
            {
                GetBrowser()?.GetHost()?.WasHidden(hidden);
            }
        }
        catch (ObjectDisposedException)
        {
            // CefBrowser core was destroyed.
        }
        catch (Exception e)
        {
            logger.Warning("Could not set browser hidden state to {Hidden}: {Exception}", hidden, e);
        }
    }

    /// <summary>
    /// Sealed so subclasses clean up through OnDispose, which runs first while the browser and
    /// subscriptions still exist. Timers and subscriptions are then disposed before the control
    /// itself, and any exception is logged rather than propagated.
    /// </summary>
    protected sealed override void Dispose(bool disposing)
    {
        try
        {
            OnDispose();

            initScriptRetrySubscription?.Dispose();
            compositeDisposable.Dispose();
            base.Dispose(disposing);
        }
        catch (Exception e)
        {
            logger.Warning("Exception during disposal of browser: {Exception}", e);
        }
    }

    /// <summary>
    /// Copies the cookie into a CefSharp cookie and stores it for the view model's URL. SameSite
    /// values other than Lax, Strict and None become Unspecified. A false result from the cookie
    /// manager is logged as an error; nothing is returned to the caller.
    /// </summary>
    public void SetCookie(ICookie cookie)
    {
        try
        {
            if (IsDisposed)
            {
                return;
            }

            var cefCookie = new Cookie
            {
                HttpOnly = cookie.HttpOnly,
                Domain = cookie.Domain,
                Name = cookie.Name,
                Path = cookie.Path,
                Value = cookie.Value,
                Expires = cookie.Expires,
                Secure = cookie.Secure,
                SameSite = cookie.SameSite switch
                {
                    SameSiteMode.Lax => CookieSameSite.LaxMode,
                    SameSiteMode.Strict => CookieSameSite.StrictMode,
                    SameSiteMode.None => CookieSameSite.NoRestriction,
                    _ => CookieSameSite.Unspecified
                }
            };

            if (!this.GetCookieManager().SetCookie(BrowserViewModel.Url, cefCookie))
            {
                logger.Error("Setting cookie '{CookieName}' failed: {CookieContents}", cookie.Name, cefCookie);
            }
        }
        catch (ObjectDisposedException)
        {
            // This exception can occur (shadow when closing windows) even when checking for disposed.
            //
            // This check is especially needed when we try to set the instance id cookie -
            // because then the browser is already initialized.
            //
            // Stacktrace:
            // [Scheduler.Schedule(Action): Cannot access a disposed object. Stack trace: at CefSharp.Core.
            // ChromiumWebBrowser.CefSharp.IWebBrowserInternal.GetNewCookieManager() in C:\projects\cefsharp
            // \CefSharp.Core\ChromiumWebBrowser.cs:line 1784 at CefSharp.Core.ChromiumWebBrowser.CefSharp.
            // IChromiumWebBrowserBase.GetCookieManager() in C:\projects\cefsharp\CefSharp.Core\ChromiumWebBrowser.cs:
            // line 1618 at ...at CefSharp.IWebBrowserExtensions.GetCookieManager(IChromiumWebBrowserBase webBrowser,
            // ICompletionCallback callback) in C:\projects\cefsharp\CefSharp.Core\Extensions\IWebBrowserExtensions.cs:
            // line 132 at DeepL.Views.Browser.AbstractDeepLBrowser.SetCookie(ICookie cookie)
            // in [...]\Views.Browser\AbstractDeepLBrowser.cs:line 433]
        }
        catch (Exception e)
        {
            logger.Error("Could not set cookie '{CookieName}': {Exception}", cookie.Name, e);
        }
    }

    /// <summary>
    /// Exposes the object to page scripts under the given name, with each call passed through a
    /// LoggingMethodInterceptor that writes to the given JavaScript logger.
    /// </summary>
    public void RegisterJavaScriptRepository(string name, object objectToBind, IJavaScriptLogger javaScriptLogger)
    {
        JavascriptObjectRepository.Register(
            name,
            objectToBind,
            new BindingOptions
            {
                Binder = new DefaultBinder(null), MethodInterceptor = new LoggingMethodInterceptor(javaScriptLogger)
            });
    }

    /// <summary>
    /// Called when the page-side bridge is ready. The retry count is set above the maximum so that
    /// a timer callback already queued on the main scheduler, which can still see LoadedFinishing,
    /// takes the exhausted branch instead of running the script again.
    /// </summary>
    public void OnJavaScriptInitReady()
    {
        Interlocked.Exchange(ref initScriptRetries, maxInitScriptRetries + 1);
        initScriptRetrySubscription?.Dispose();
        haveMainScheduler.MainScheduler.Schedule(() => BrowserViewModel.BrowserStatus = BrowserStatus.LoadedOk);
    }

    /// <summary>
    /// Returns the frame's message, success flag and result. A disposed control, an invalid main
    /// frame or an exception all give a failure response with an empty message and null result.
    /// </summary>
    public async Task<JavascriptResponse> EvaluateJavaScriptAsync(string script)
    {
        try
        {
            if (!IsDisposed)
            {
                var mainFrame = this.GetMainFrame();

                if (mainFrame is { IsValid: true })
                {
                    var response = await mainFrame.EvaluateScriptAsync(script);

                    return new JavascriptResponse(response.Message, response.Success, response.Result);
                }
            }
        }
        catch (Exception e)
        {
            logger.Warning("Could not evaluate java script async: {Exception}", e);
        }

        return await Task.FromResult(new JavascriptResponse("", false, null));
    }

    /// <summary>
    /// Like EvaluateJavaScriptAsync, but the script's result is awaited as a promise before the
    /// response is built; failures give the same empty failure response.
    /// </summary>
    public async Task<JavascriptResponse> EvaluateJavaScriptAsPromiseAsync(string script)
    {
        try
        {
            if (!IsDisposed)
            {
                var mainFrame = this.GetMainFrame();

                if (mainFrame is { IsValid: true })
                {
                    var response = await mainFrame.EvaluateScriptAsPromiseAsync(script);

                    return new JavascriptResponse(response.Message, response.Success, response.Result);
                }
            }
        }
        catch (Exception e)
        {
            logger.Warning("Could not execute java script as promise async: {Exception}", e);
        }

        return await Task.FromResult(new JavascriptResponse("", false, null));
    }

    /// <summary>
    /// Runs on a thread-pool thread and does not wait for or return the script's result; errors
    /// reaching here are only logged.
    /// </summary>
    public Task ExecuteJavaScriptAsync(string script)
    {
        return Task.Run(() =>
        {
            try
            {
                if (!IsDisposed)
                {
                    var mainFrame = this.GetMainFrame();

                    if (mainFrame is { IsValid: true })
                    {
                        mainFrame.ExecuteJavaScriptAsync(script);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Warning("Could not execute java script async: {Exception}", e);
            }
        });
    }

    /// <summary>
    /// Sets the files of a file input through the DevTools DOM protocol on the main scheduler:
    /// fetch the document root, select the input by id (an id of "upload" gives the selector
    /// input[id=upload]), then assign the file names. Any failure is logged with the bridge's
    /// browser id, and the task still completes with Unit.
    /// </summary>
    public Task SetFileInputAsync(string inputId, string[] filenames)
    {
        return haveMainScheduler.MainScheduler.ScheduleAsync(async () =>
        {
            try
            {
                using var devToolsClient = this.GetDevToolsClient();

                var getDocumentResponse = await devToolsClient.DOM.GetDocumentAsync();
                var querySelectorResponse =
                    await devToolsClient.DOM.QuerySelectorAsync(getDocumentResponse.Root.NodeId,
                        "input[id=" + inputId + "]");
                await devToolsClient.DOM.SetFileInputFilesAsync(filenames, querySelectorResponse.NodeId);
            }
            catch (Exception e)
            {
                logger.Error(
                    "Not able to update DOM for browser {BrowserId} for input {InputName}: {Exception}",
                    JavascriptBridge.BrowserId,
                    inputId,
                    e);
            }

            return Unit.Default;
        });
    }

    /// <summary>
    /// Runs first in the post-initialization sequence, before preferences, proxy and the first URL
    /// load.
    /// </summary>
    protected virtual void OnBrowserInitialized()
    {
    }

    /// <summary>
    /// Called on the main scheduler after the status becomes LoadingStarted, for every frame.
    /// </summary>
    protected abstract void OnBrowserLoadStart(FrameLoadStartEventArgs e);

    /// <summary>
    /// Called on the main scheduler for each 200 load; for the main frame, after the init script
    /// has been started.
    /// </summary>
    protected abstract void OnBrowserLoadEndOk(bool isMainFrame, FrameLoadEndEventArgs e);

    /// <summary>
    /// Called on the main scheduler for non-200, non-aborted load ends, after any main-frame status
    /// change.
    /// </summary>
    protected abstract void OnBrowserLoadEndNotOk(bool isMainFrame, FrameLoadEndEventArgs e);

    /// <summary>
    /// Called on the main scheduler for load errors other than None and Aborted, after the status
    /// and message are set.
    /// </summary>
    protected abstract void OnBrowserLoadError(LoadErrorEventArgs e);

    /// <summary>
    /// Runs at the start of Dispose, before subscriptions and the CEF control are released.
    /// </summary>
    protected abstract void OnDispose();
}
