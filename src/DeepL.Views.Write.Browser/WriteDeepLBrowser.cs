/*
 * Sets up the Write browser. A marker request-handler type lets the container inject a
 * Write-specific handler. A keyboard handler reports every key event to the Write view model as
 * activity before handing it to the shared keyboard handling. The browser control passes its
 * dependencies to the shared base browser, paints the Write background and adds no load or dispose
 * behaviour of its own.
 */
using System;
using CefSharp;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Browser.Configuration;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Proxy;
using DeepL.ViewModels.Write.Bridge;
using DeepL.Views.Browser;
using DeepL.Views.Browser.Download;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Ui.Themes;

namespace DeepL.Views.Write.Browser;

/// <summary>
/// Declares no members of its own; the browser constructor asks for this type to get the
/// Write-specific request handler.
/// </summary>
public interface IWriteRequestHandler : IDeepLRequestHandler;

/// <summary>
/// All request handling comes from AbstractDeepLRequestHandler.
/// </summary>
internal sealed class WriteRequestHandler : AbstractDeepLRequestHandler, IWriteRequestHandler;

public class WriteKeyboardHandler(
    IDeepLBrowser deepLBrowser,
    IDisplayHiddenMenu displayHiddenMenu,
    IHiddenMenuAvailable hiddenMenuAvailable,
    IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable,
    IWriteViewModel writeViewModel,
    IKeyEventRaiser keyEventRaiser
) : DeepLKeyboardHandler(deepLBrowser, hiddenMenuAvailable, browserDeveloperToolsAvailable, keyEventRaiser,
    displayHiddenMenu)
{
    /// <summary>
    /// Runs for every key event the browser reports, whatever its type, key or modifiers.
    /// </summary>
    protected override bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type,
        int windowsKeyCode,
        int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
    {
        // Activity is signalled before the base call, so it is recorded even when the base
        // handling consumes the event.
        writeViewModel.SignalActivity();
        // Whether the event counts as handled is decided entirely by the base handler.
        return base.OnKeyEvent(chromiumWebBrowser, browser, type, windowsKeyCode, nativeKeyCode, modifiers,
            isSystemKey);
    }
}

public sealed class WriteDeepLBrowser : AbstractDeepLBrowser, IDeepLBrowserDebugMenu, IContainerInstance
{
    public WriteDeepLBrowser(
        IWriteViewModel writeViewModel,
        ICefWrapper cefWrapper,
        IInstanceProxyHandlingViewModel instanceProxyHandlingViewModel,
        ILogger logger,
        IHaveMainScheduler haveMainScheduler,
        IWriteRequestHandler requestHandler,
        IAppSpecificResourcesProvider appSpecificResourcesProvider,
        Func<IDeepLBrowser, WriteKeyboardHandler> keyboardHandlerFactory,
        IWriteBridge writeBridge,
        IDeepLDialogHandler dialogHandler,
        IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable
    ) : base(writeViewModel,
        cefWrapper,
        instanceProxyHandlingViewModel,
        logger,
        haveMainScheduler,
        requestHandler,
        dialogHandler,
        keyboardHandlerFactory,
        writeBridge,
        browserDeveloperToolsAvailable)
    {
        // Runs after the base constructor has finished. The same resource is also used by
        // WriteWebView as the host background.
        SetBackgroundColor(appSpecificResourcesProvider.WriteBrowserBackground);
    }

    /// <summary>
    /// This hook and the other load, error and dispose overrides below are empty, so these events
    /// get no Write-specific handling.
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


    #region IDeepLBrowserDebugMenu Implementation

    /// <summary>
    /// The explicit interface members forward to the base class's inherited members, so the debug
    /// menu can reach them through IDeepLBrowserDebugMenu.
    /// </summary>
    IBrowserViewModel IDeepLBrowserDebugMenu.BrowserViewModel => BrowserViewModel;
    IJavascriptBridge IDeepLBrowserDebugMenu.JavascriptBridge => JavascriptBridge;

    bool IDeepLBrowserDebugMenu.TryShowDevTools() => TryShowDevTools();

    #endregion
}
