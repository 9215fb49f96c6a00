/*
 * A singleton CefSharp browser for the document-translation view, built on AbstractDeepLBrowser.
 * The constructor passes the doc-trans view model to the base, along with the request, dialog and
 * download handlers, the keyboard-handler factory and the bridge. It then applies the app-specific
 * background colour. The load-start, load-end, load-error and dispose hooks are deliberately
 * empty, so the base class's handling is all that runs. The debug-menu interface is implemented
 * explicitly and only forwards to base members.
 */
using CefSharp;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Browser.Configuration;
using DeepL.ViewModels.DocTrans;
using DeepL.ViewModels.DocTrans.Bridge;
using DeepL.ViewModels.Proxy;
using DeepL.Views.Browser;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Ui.Themes;

namespace DeepL.Views.DocTrans.Browser;

[Injectable(Lifetime = Lifetime.Singleton)]
public sealed class DocTransDeepLBrowser : AbstractDeepLBrowser, ViewModels.Browser.IDeepLBrowserDebugMenu
{
    /// <summary>
    /// The keyboard-handler factory is handed to the base, which creates the
    /// DocTransKeyboardHandler with this browser as its argument. The download handler goes in as a
    /// named argument.
    /// </summary>
    public DocTransDeepLBrowser(
        IDocTransViewModel docTransViewModel,
        ICefWrapper cefWrapper,
        IInstanceProxyHandlingViewModel instanceProxyHandlingViewModel,
        ILogger logger,
        IHaveMainScheduler haveMainScheduler,
        IDocTransRequestHandler requestHandler,
        IDeepLDialogHandler dialogHandler,
        IDocTransDownloadHandler downloadHandler,
        IAppSpecificResourcesProvider appSpecificResourcesProvider,
        Func<ViewModels.Browser.IDeepLBrowser, DocTransKeyboardHandler> keyboardHandlerFactory,
        IDocTransBridge docTransBridge,
        IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable
        )
        : base(docTransViewModel, cefWrapper, instanceProxyHandlingViewModel, logger, haveMainScheduler, requestHandler, dialogHandler, keyboardHandlerFactory, docTransBridge, browserDeveloperToolsAvailable, downloadHandler: downloadHandler)
    {
        // The colour comes from the resources provider, which DocTransWebView also reads to paint
        // its host.
        SetBackgroundColor(appSpecificResourcesProvider.DocTransBrowserBackground);
    }


    /// <summary>
    /// The four load hooks below are intentionally no-ops; add page-specific reactions here if
    /// needed.
    /// </summary>
    protected override void OnBrowserLoadStart(FrameLoadStartEventArgs e)
    {
        // Nothing to do here
    }

    protected override void OnBrowserLoadEndOk(bool isMainFrame, FrameLoadEndEventArgs e)
    {
        // Nothing to do here
    }

    protected override void OnBrowserLoadEndNotOk(bool isMainFrame, FrameLoadEndEventArgs e)
    {
        // Nothing to do here
    }

    protected override void OnBrowserLoadError(LoadErrorEventArgs e)
    {
        // Nothing to do here
    }


    protected override void OnDispose()
    {
        // Nothing to do here
    }

    /// <summary>
    /// Explicit implementations keep these debug accessors off the public surface of the class.
    /// They return the base class's own view model and bridge instances.
    /// </summary>
    ViewModels.Browser.IBrowserViewModel ViewModels.Browser.IDeepLBrowserDebugMenu.BrowserViewModel => BrowserViewModel;
    ViewModels.Browser.IJavascriptBridge ViewModels.Browser.IDeepLBrowserDebugMenu.JavascriptBridge => JavascriptBridge;

    bool ViewModels.Browser.IDeepLBrowserDebugMenu.TryShowDevTools() => TryShowDevTools();
}
