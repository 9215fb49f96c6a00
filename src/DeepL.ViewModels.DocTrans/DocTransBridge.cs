/*
 * Connects the document translation web page to the app through a JavaScript bridge object that
 * CefSharp binds under a repository name. The init script binds that object and then calls
 * window.appBridge.init. Import requests arrive either as JSON from the web side or as native file
 * paths. Each one switches the main window to the document page and then either runs at once, when
 * script can execute, or is stored in one of two fields. OnAppBrowserInitialized later replays a
 * stored request and clears its field. Once login status is checked, the page theme is set from
 * the currently applied UI theme.
 */
using System.Reactive.Subjects;
using DeepL.Models.Localization;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Redact;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.DocTrans.Bridge;
using DeepL.Models.Browser;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Theming;

namespace DeepL.ViewModels.DocTrans;

internal class DocTransBridge : AbstractAppBridge, IDocTransBridge
{
    /// <summary>
    /// Name the JavaScript side binds in BuildJavaScriptInit; the base constructor receives the
    /// same value and the appBridge getter as string literals.
    /// </summary>
    private const string javaScriptRepositoryName = "windowsDesktopClient";
    private const string appInterfaceGetter = "window.appBridge";
    /// <summary>
    /// JavaScript function that ImportFilesFromWebAsync invokes through ExecuteAsync, passing the
    /// web request's JSON as its argument.
    /// </summary>
    private const string importFilesFunctionName = "importFiles";

    private readonly IUiThemingViewModel uiThemingViewModel;
    private readonly ISwitchMainWindowPage switchMainWindowPage;

    // Efficient state handling of bridge call:
    //   If ImportFilesAsync is called before the JavaScriptRepository exists, we can not use the bridge
    //   to call into JavaScript. We need to cache the method call and calling it when the repository changes
    //   to a non-null value through our own event handling mechanism.
    // Additional restriction:
    //   Multiple invocations of ImportFilesFromWebAsync/ImportFilesFromNativeAsync are impossible for the
    //   cached case. Currently, this is satisfied since these cases got triggered from user interaction,
    //   which is not possible before the repository is initialized.
    private string? cachedImportFilesFromWebCallParameter;
    private string[]? cachedImportFilesFromNativeCallParamater;

    protected override ViewOpenedKind ViewOpenedKind => ViewOpenedKind.LocalDocTransBridge;

    /// <summary>
    /// Both subjects are registered for disposal with the base CompositeDisposable in the
    /// constructor, so they end with the bridge.
    /// </summary>
    private readonly Subject<string> sourceTextChanges = new();
    private readonly Subject<string> targetTextChanges = new();

    public DocTransBridge(
        IEventPublisher eventPublisher,
        ICultures cultures,
        IUiThemingViewModel uiThemingViewModel,
        ICurrentUserFeatures currentUserFeatures,
        IDisplayScreenCaptureView displayScreenCaptureView,
        ICurrentUser currentUser,
        IDisplayOidcLogin displayOidcLogin,
        IWebViewConfigurationProvider webViewConfigurationProvider,
        IDocTransConfigurationHandling docTransConfigurationHandling,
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
        : base(
            "windowsDesktopClient",
            "window.appBridge",
            uiThemingViewModel,
            currentUserFeatures,
            displayScreenCaptureView,
            cultures,
            currentUser,
            displayOidcLogin,
            webViewConfigurationProvider,
            docTransConfigurationHandling,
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
        this.uiThemingViewModel = uiThemingViewModel;
        this.switchMainWindowPage = switchMainWindowPage;
        sourceTextChanges.DisposeLaterBy(CompositeDisposable);
        targetTextChanges.DisposeLaterBy(CompositeDisposable);
    }

    public override string BrowserId => "Document translator";
    /// <summary>
    /// Builds the script that binds the repository object and calls init when the returned promise
    /// resolves, logging the reason if it rejects; doubled braces in the interpolated line produce
    /// literal JavaScript braces.
    /// </summary>
    protected override string BuildJavaScriptInit()
    {
        return
            $"CefSharp.BindObjectAsync('{javaScriptRepositoryName}')\r\n" +
            $"                      .then(function(result) {{{appInterfaceGetter}.init();console.log('App initialized');}}, \r\n" +
            "                            function(reason) { \r\n" +
            "                                console.log('Binding error: ' + reason); });";
    }

    /// <summary>
    /// Replays requests stored before the bridge was ready, then clears each field so a later
    /// initialization does not import the same files again.
    /// </summary>
    protected override void OnAppBrowserInitialized()
    {
        if (cachedImportFilesFromWebCallParameter is not null)
        {
            // The web replay is not awaited, so its field is cleared while the script call may
            // still be running.
            _ = ImportFilesFromWebAsync(cachedImportFilesFromWebCallParameter);
            cachedImportFilesFromWebCallParameter = null;
        }

        if (cachedImportFilesFromNativeCallParamater is not null)
        {
            // The native replay blocks until the file input element has been filled before
            // clearing its field.
            SetFileInputAsync("file-upload_input", cachedImportFilesFromNativeCallParamater)
                .GetAwaiter()
                .GetResult();
            cachedImportFilesFromNativeCallParamater = null;
        }
    }

    /// <summary>
    /// Switches the page first, so the document page is shown whether or not the request can run
    /// yet.
    /// </summary>
    public Task ImportFilesFromWebAsync(string contentJson)
    {
        switchMainWindowPage.SwitchPage(MainWindowPage.DocTrans);

        if (IsScriptExecutable)
        {
           return ExecuteAsync(importFilesFunctionName, contentJson);
        }

        Logger.Info($"Caching import files from webview request since bridge was not ready");
        // A second call before initialization replaces this value; only the latest JSON is
        // replayed.
        cachedImportFilesFromWebCallParameter = contentJson;
        return Task.CompletedTask;
    }

    public Task ImportFilesFromNativeAsync(params string[] filenames)
    {
        switchMainWindowPage.SwitchPage(MainWindowPage.DocTrans);
        
        if (IsScriptExecutable)
        {
            // Native paths bypass the importFiles function and are written directly into the
            // page's file upload input element.
            return SetFileInputAsync("file-upload_input", filenames);
        }

        Logger.Info($"Caching import files from native request since bridge was not ready");
        // As with the web case, a later call before initialization overwrites the stored file
        // list.
        cachedImportFilesFromNativeCallParamater = filenames;
        return Task.CompletedTask;
    }

    /// <summary>
    /// set page theme after bridge is initialized and login status is checked
    /// </summary>
    public void OnLoginStatusChecked(bool usingAnAccount, string logoutReasonText)
    {
        // Both parameters are ignored; the returned task is discarded, so the theme is applied
        // without waiting.
        _ = SetUiThemeAsync(uiThemingViewModel.AppliedTheme);
    }

    /// <summary>
    /// Being async void, callers cannot await the capture or observe its completion.
    /// </summary>
    public async void StartScreenCapture()
    {
        await DisplayScreenCaptureAsync();
    }
}
