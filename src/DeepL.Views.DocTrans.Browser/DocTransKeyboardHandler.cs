/*
 * A keyboard handler for the doc-trans browser. On every key event it signals user activity to the
 * doc-trans view model, then defers to the shared DeepL keyboard handling.
 */
using CefSharp;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Browser.Configuration;
using DeepL.ViewModels.DocTrans;
using DeepL.ViewModels.HiddenMenu.Display;

namespace DeepL.Views.DocTrans.Browser;

public class DocTransKeyboardHandler : Views.Browser.DeepLKeyboardHandler
{
    private readonly IDocTransViewModel docTransViewModel;


    /// <summary>
    /// The base constructor takes its dependencies in a different order than this constructor
    /// receives them.
    /// </summary>
    public DocTransKeyboardHandler(IDeepLBrowser deepLBrowser, IDisplayHiddenMenu displayHiddenMenu, Views.Browser.IKeyEventRaiser keyEventRaiser, IHiddenMenuAvailable hiddenMenuAvailable, IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable, IDocTransViewModel docTransViewModel) : base(deepLBrowser, hiddenMenuAvailable, browserDeveloperToolsAvailable, keyEventRaiser, displayHiddenMenu)
    {
        this.docTransViewModel = docTransViewModel;
    }


    protected override bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser? browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
    {
        // Activity is signalled for every key type, before the base decides whether the event is
        // handled.
        docTransViewModel.SignalActivity();

        return base.OnKeyEvent(chromiumWebBrowser, browser, type, windowsKeyCode, nativeKeyCode, modifiers, isSystemKey);
    }
}
