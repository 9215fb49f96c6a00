/*
 * Embedded browser for the OIDC login page that watches navigation for the end URL and records the
 * outcome. The base browser gets a redirect detector built from the options' end URL as its
 * request handler. The first URL that detector reports becomes a Success result, and the hosting
 * window is then closed. Until then the result stays UserCancel, so closing the window any other
 * way reports a cancel.
 */
using System;
using System.Reactive.Linq;
using System.Windows;
using CefSharp;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Browser.Configuration;
using DeepL.ViewModels.Oidc.Browser;
using DeepL.ViewModels.Proxy;
using DeepL.Views.Browser;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Helper;
using DeepL.Views.Ui.Themes;
using IdentityModel.OidcClient.Browser;

namespace DeepL.Views.Oidc.Browser;

public sealed class OidcDeepLBrowser : AbstractDeepLBrowser
{
    private readonly Window parentWindow;

    public BrowserResult BrowserResult { get; private set; } = new() { ResultType = BrowserResultType.UserCancel };
    /// <summary>
    /// Opts out of the base class's recovery from spontaneous aborts.
    /// </summary>
    protected override bool ShouldRecoverFromSpontaneousAborts => false;

    public OidcDeepLBrowser(
        IOidcBrowserViewModel oidcBrowserViewModel,
        Window parentWindow,
        BrowserOptions browserOptions,
        ICefWrapper cefWrapper,
        IInstanceProxyHandlingViewModel instanceProxyHandlingViewModel,
        ILogger logger,
        IHaveMainScheduler haveMainScheduler,
        Func<string, IOidcRedirectDetector> redirectDetectorFactory,
        IAppSpecificResourcesProvider appSpecificResourcesProvider,
        Func<IDeepLBrowser, DeepLKeyboardHandler> keyboardHandlerFactory,
        EmptyAppBridge emptyAppBridge,
        IDeepLDialogHandler dialogHandler,
        IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable) : base(
        oidcBrowserViewModel,
        cefWrapper,
        instanceProxyHandlingViewModel,
        logger,
        haveMainScheduler,
        redirectDetectorFactory.Invoke(browserOptions.EndUrl),
        dialogHandler,
        keyboardHandlerFactory,
        emptyAppBridge,
        browserDeveloperToolsAvailable)
    {
        this.parentWindow = parentWindow;
        this.SetBackgroundColor(appSpecificResourcesProvider.OidcBrowserBackground);

        // Only the first reported redirect is used, because Take(1) ends the subscription after it
        // and later matching navigations cannot overwrite the result.
        if (RequestHandler is IOidcRedirectDetector redirectDetector)
            redirectDetector.ObserveRedirects.Take(1).Subscribe(OnRedirectDetected);
    }

    private void OnRedirectDetected(string redirectUrl)
    {
        BrowserResult = new BrowserResult
        {
            ResultType = BrowserResultType.Success,
            Response = new Uri(redirectUrl).AbsoluteUri
        };

        parentWindow.TryClose();
    }

    /// <summary>
    /// The load hooks and OnDispose are left empty, so this browser adds no handling of its own for
    /// page loads, load errors or disposal.
    /// </summary>
    protected override void OnBrowserLoadStart(FrameLoadStartEventArgs e)
    {
    }

    protected override void OnBrowserLoadEndOk(bool isMainFrame, FrameLoadEndEventArgs e)
    {
    }

    protected override void OnBrowserLoadEndNotOk(bool isMainFrame, FrameLoadEndEventArgs e)
    {
    }

    protected override void OnBrowserLoadError(LoadErrorEventArgs e)
    {
    }

    protected override void OnDispose()
    {
    }
}
