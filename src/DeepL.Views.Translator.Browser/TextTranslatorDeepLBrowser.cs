/*
 * Everything this translator browser shares with the other page browsers is passed to
 * AbstractDeepLBrowser. This class adds the render-process handler and two view-model
 * subscriptions, both observed on the main scheduler and held in one CompositeDisposable that
 * OnDispose disposes. Its load hooks are empty, and the debug-menu members only forward to the
 * base class.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using CefSharp;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Browser.Configuration;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Proxy;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.Views.Browser;
using DeepL.Views.Browser.Initialization;
using DeepL.Views.Ui.Themes;

namespace DeepL.Views.Translator.Browser;

// The translator page's browser (built like the Write and Document ones); it also carries the view model's focus and
// empty-shortcut signals to the page.
public sealed class TextTranslatorDeepLBrowser : AbstractDeepLBrowser, IDeepLBrowserDebugMenu, IContainerInstance
{
    /// <summary>
    /// Holds both view-model subscriptions so they end together when the browser is disposed.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();

    public TextTranslatorDeepLBrowser(
        ITextTranslatorViewModel textTranslatorViewModel,
        IHaveMainScheduler haveMainScheduler,
        IAppSpecificResourcesProvider appSpecificResourcesProvider,
        IDisplayMainWindow displayMainWindow,
        ITextTranslatorBridge textTranslatorBridge,
        IRenderProcessMessageHandler renderProcessMessageHandler,
        ITextTranslatorRequestHandler requestHandler,
        ITextTranslatorDownloadHandler downloadHandler,
        Func<IDeepLBrowser, TextTranslatorKeyboardHandler> keyboardHandlerFactory,
        ICefWrapper cefWrapper,
        IInstanceProxyHandlingViewModel instanceProxyHandlingViewModel,
        IDeepLDialogHandler dialogHandler,
        ILogger logger,
        IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable)
        : base(textTranslatorViewModel,
            cefWrapper,
            instanceProxyHandlingViewModel,
            logger,
            haveMainScheduler,
            requestHandler,
            dialogHandler,
            keyboardHandlerFactory,
            textTranslatorBridge,
            browserDeveloperToolsAvailable,
            downloadHandler: downloadHandler)
    {
        // Gives this browser the translator page's render-process handler, which receives the
        // page's uncaught JavaScript exceptions.
        RenderProcessMessageHandler = renderProcessMessageHandler;

        // Each focus request is moved to the main scheduler, and then SetBrowserFocus is given a
        // call that makes the bridge focus the page's source text field.
        textTranslatorViewModel.ObserveFocusOnSourceTextRequest
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => SetBrowserFocus(() => textTranslatorBridge.SetFocusToSourceTextFieldAsync()))
            .DisposeLaterBy(compositeDisposable);

        textTranslatorViewModel.ObserveShortcutCalledWithEmptyTextSignals
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                // The main window is shown on its Translator page first, and only then is the page
                // told that the shortcut came with no text.
                displayMainWindow.DisplayWindow(MainWindowPage.Translator);
                textTranslatorBridge.SignalShortcutCalledWithEmptyTextAsync();
            })
            .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// The four load hooks are empty overrides: this browser adds nothing of its own when a load
    /// starts, ends or fails.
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

    /// <summary>
    /// Ends both subscriptions; nothing else is released here.
    /// </summary>
    protected override void OnDispose() => compositeDisposable.Dispose();

    /// <summary>
    /// Explicit implementations: the debug menu reaches the base's view model, JavaScript bridge
    /// and dev-tools call only through this interface.
    /// </summary>
    IBrowserViewModel IDeepLBrowserDebugMenu.BrowserViewModel => BrowserViewModel;
    IJavascriptBridge IDeepLBrowserDebugMenu.JavascriptBridge => JavascriptBridge;

    bool IDeepLBrowserDebugMenu.TryShowDevTools() => TryShowDevTools();
}
