/*
 * Handles keys for the translator page's browser: every key event is reported to the view model as
 * activity and is then handled exactly as DeepLKeyboardHandler handles it.
 */
using CefSharp;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Browser.Configuration;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.Views.Browser;

namespace DeepL.Views.Translator.Browser;

public class TextTranslatorKeyboardHandler(
    IDeepLBrowser deepLBrowser,
    IDisplayHiddenMenu displayHiddenMenu,
    IHiddenMenuAvailable hiddenMenuAvailable,
    IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable,
    ITextTranslatorViewModel textTranslatorViewModel,
    IKeyEventRaiser keyEventRaiser
) : DeepLKeyboardHandler(deepLBrowser, hiddenMenuAvailable, browserDeveloperToolsAvailable, keyEventRaiser, displayHiddenMenu)
{
    protected override bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode,
                                       int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
    {
        // Called for every key type, before the base decides; the base's result, whether the key
        // was handled, is returned unchanged.
        textTranslatorViewModel.SignalActivity();
        return base.OnKeyEvent(chromiumWebBrowser, browser, type, windowsKeyCode, nativeKeyCode, modifiers, isSystemKey);
    }
}
