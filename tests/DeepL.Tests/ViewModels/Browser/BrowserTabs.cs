using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Session;
using DeepL.Models.Theming;
using DeepL.Models.TranslationHistory;
using DeepL.Utilities;
using DeepL.Utilities.Events;
using DeepL.Utilities.Http;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.UiTest;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Theming;

namespace DeepL.Tests.ViewModels.Browser;

// The edges of the main window's web tabs: the browser (a page that records the scripts it is sent), the window.

// The page in the tab: every script the app sends it, in order; evaluations answer from Answers.
internal sealed class RecordingBrowser : IDeepLBrowser
{
    /// <summary>
    /// Executed and evaluated scripts share this list, in the order they were sent.
    /// </summary>
    public List<string> Scripts { get; } = [];
    public List<(string InputId, string[] Files)> FileInputs { get; } = [];
    public Dictionary<string, object?> Answers { get; } = [];
    public bool IsBrowserInitialized => true;
    /// <summary>
    /// Pages are script-executable from the start; setting the property pushes the new value to
    /// observers.
    /// </summary>
    private readonly BehaviorSubject<bool> scriptExecutable = new(true);
    // Set false for a page whose status the browser has not yet set to loaded.
    public bool IsScriptExecutable { get => scriptExecutable.Value; set => scriptExecutable.OnNext(value); }
    public IObservable<bool> ObserveIsBrowserInitializedChanged => Observable.Return(true);
    public IObservable<bool> ObserveIsScriptExecutable => scriptExecutable;
    public void SetCookie(ICookie cookie) { }
    public void ReloadPage() { }
    public void FocusBrowser() { }
    public void RegisterJavaScriptRepository(string name, object objectToBind, IJavaScriptLogger javaScriptLogger) { }
    public void OnJavaScriptInitReady() { }

    public Task ExecuteJavaScriptAsync(string script)
    {
        Scripts.Add(script);
        return Task.CompletedTask;
    }

    public Task<JavascriptResponse> EvaluateJavaScriptAsync(string script)
    {
        Scripts.Add(script);
        // A script matches a key when it contains "." + key + "(", for example "x.upload(" for the
        // key "upload". Keep at most one matching key per script.
        foreach (var (function, answer) in Answers)
        {
            if (script.Contains("." + function + "("))
                return Task.FromResult(new JavascriptResponse(string.Empty, true, answer));
        }
        // An unmatched evaluation reports failure with no result.
        return Task.FromResult(new JavascriptResponse(string.Empty, false, null));
    }

    /// <summary>
    /// Promise evaluations are recorded and answered the same way.
    /// </summary>
    public Task<JavascriptResponse> EvaluateJavaScriptAsPromiseAsync(string script) => EvaluateJavaScriptAsync(script);

    public Task SetFileInputAsync(string inputId, string[] filenames)
    {
        FileInputs.Add((inputId, filenames));
        return Task.CompletedTask;
    }
}

// The main window's view: what ManageMainWindow asks it (the pages to show, to hide); it never changes state itself.
internal sealed class FakeMainWindow : IMainWindowActivationObserver, IMainWindowMinimizedObserver
{
    public ManageMainWindow Manager { get; } = new();
    public List<MainWindowPage> Pages { get; } = [];
    public bool Hidden { get; private set; }

    public FakeMainWindow()
    {
        // Pages keeps display and page-switch requests in arrival order; the first page-switch
        // emission is left out.
        Manager.ObserveDisplayMainWindowRequest.Merge(Manager.ObserveMainWindowPageSwitchRequest.Skip(1)).Subscribe(Pages.Add);
        Manager.ObserveHideMainWindowRequest.Subscribe(_ => Hidden = true);
    }

    public IObservable<bool> ObserveMainWindowActivation => Observable.Never<bool>();
    public bool IsMainWindowActive => true;
    public IObservable<bool> ObserveMainWindowMinimized => Observable.Never<bool>();
    public bool IsMainWindowMinimized => false;
}

// The rest of the app as far as the tabs only listen to it: nothing changes while a test runs.
internal sealed class QuietApp(IUser user) : IWebViewConfigurationProvider, IUiThemingViewModel, ICurrentIdentity, ICurrentUser,
    ICurrentUserFeatures, ITranslationHistoryConsent, IUiTestManager, IJavaScriptLogger, IHaveMainScheduler, ISessionManager,
    IInactiveSubscriptionChecker
{
    /// <summary>
    /// Settable, but user changes are never announced.
    /// </summary>
    public IUser User { get; set; } = user;
    public IObservable<IUser> ObserveUserChanges => Observable.Never<IUser>();
    public UserFeatures UserFeatures => User.UserFeatures;
    public IObservable<UserFeatures> ObserveUserFeatureChanges => Observable.Never<UserFeatures>();

    public IObservable<KeyValuePair<string, string>> ObserveChanges => Observable.Never<KeyValuePair<string, string>>();
    public string? GetConfig(string key) => null;
    public bool ExistsConfig(string key) => false;

    public event PropertyChangedEventHandler? PropertyChanged;
    public UiTheme UiTheme { get; set; }
    public UiTheme OsTheme => UiTheme;
    public SupportedUiTheme AppliedTheme => SupportedUiTheme.Light;
    public IObservable<SupportedUiTheme> ObserveAppliedThemeChanges => Observable.Never<SupportedUiTheme>();

    public IObservable<AccessToken> ObserveAccessTokenChanges => Observable.Never<AccessToken>();
    public IObservable<RefreshToken> ObserveRefreshTokenChanges => Observable.Never<RefreshToken>();
    public RefreshToken RefreshToken => throw new NotSupportedException();
    public bool HasRefreshToken => false;
    public Task<AccessToken> GetOrRefreshAccessTokenAsync(bool forceRenewFromServer = false, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    public Task<AccessToken> GetOrRefreshAccessTokenAsync(TimeSpan expirationThreshold, bool forceRenewFromServer = false, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    public AccessToken GetAccessTokenWithoutRefresh() => throw new NotSupportedException();
    public void ApproveInvoluntarilyLogoutReason() { }

    public IObservable<TranslationHistoryUserConsent> ObserveUserConsentChanges => Observable.Never<TranslationHistoryUserConsent>();
    public TranslationHistoryUserConsentState GetConsent(Guid userId) => TranslationHistoryUserConsentState.Unspecified;
    public void UnloadUserConsents() { }
    public TranslationHistoryUserConsentState SetConsent(Guid userId, TranslationHistoryUserConsentState state) => state;
    public TranslationHistoryUserConsentState SetConsent(Guid userId, TranslationHistoryUserConsentState state, bool triggerObservers) => state;
    public void DeleteAllConsent() { }

    public bool IsUiTestActive => false;
    public string DataDirectory => string.Empty;
    public void WriteFile(string filename, string contents) { }
    public void AppendFile(string filename, string contents) { }
    public void TouchFile(string filename) { }
    public void DeleteFile(string filename) { }

    public void LogAppToJavaScriptCall(string browserName, string functionName, object?[] parameters, JavascriptResponse response) { }
    public void LogFailedAppToJavaScriptCall(string browserName, string functionName, object?[] parameters) { }
    public void LogJavaScriptToAppCall(string browserName, string caller, object?[] parameters, object? response) { }

    /// <summary>
    /// Work meant for the main thread runs inline, so assertions can follow directly.
    /// </summary>
    public IScheduler MainScheduler => ImmediateScheduler.Instance;

    public IObservable<Guid> ObserveSessionId => Observable.Never<Guid>();
    public Guid SessionId => Guid.Empty;
    public void Signal() { }

    /// <summary>
    /// Continue by default; a test sets it to steer what CheckAsync answers.
    /// </summary>
    public InactiveSubscriptionCheckResult SubscriptionCheck { get; set; } = InactiveSubscriptionCheckResult.Continue;
    public Task<InactiveSubscriptionCheckResult> CheckAsync() => Task.FromResult(SubscriptionCheck);
}

// A text selected in another program (the shortcut's or the assistant's request).
internal sealed class SelectedText(string text, string appName) : ITextTransformationRequest
{
    public nint ActiveWindowHandle => 42;
    /// <summary>
    /// Lower-cased name, the name as given, then the executable file name.
    /// </summary>
    public ProcessInfo ProcessInfo { get; } = new(appName.ToLowerInvariant(), appName, appName + ".exe", true, true);
    public int SourceProcessId => 4242;
    public string TextToTransform => text;
    public IDictionary<string, object> ClipboardFormattedTexts { get; set; } = new Dictionary<string, object>();
}

// The screen-capture window is a view: never opened here.
internal sealed class NoScreenCapture : IDisplayScreenCaptureView
{
    /// <summary>
    /// The capture always answers null.
    /// </summary>
    public Task<ScreenCaptureResult?> ShowAsync(ScreenCaptureViewTrigger trigger, IEnumerable<CultureInfo> languages) => Task.FromResult<ScreenCaptureResult?>(null);
    public void ShowResultInMainWindow(ScreenCaptureResult? screenCaptureResult) { }
}
