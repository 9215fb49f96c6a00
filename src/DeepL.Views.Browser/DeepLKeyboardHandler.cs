/*
 * Intercepts key events inside the embedded browser for the three keys in WpfSupportedKeys. Each
 * such press is forwarded to the WPF window through IKeyEventRaiser, first as a Preview event from
 * OnPreKeyEvent and then as a normal event from OnKeyEvent. On key-up, F12, F5 and F11 open
 * developer tools, reload the page or show the hidden menu when their availability flag allows it.
 * Other keys, and anything the base handler already handled, go straight back to CEF.
 */
using System;
using System.Linq;
using System.Windows.Input;
using CefSharp;
using CefSharp.Handler;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Browser.Configuration;
using DeepL.ViewModels.HiddenMenu.Display;

namespace DeepL.Views.Browser;

public class DeepLKeyboardHandler : KeyboardHandler
{
    public static readonly Key[] WpfSupportedKeys = [Key.F5, Key.F11, Key.F12];

    private readonly IHiddenMenuAvailable hiddenMenuAvailable;
    private readonly IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable;
    private readonly IDisplayHiddenMenu displayHiddenMenu;
    private readonly IDeepLBrowser deepLBrowser;
    private readonly IKeyEventRaiser keyEventRaiser;

    public DeepLKeyboardHandler(IDeepLBrowser deepLBrowser, IHiddenMenuAvailable hiddenMenuAvailable,
                                IBrowserDeveloperToolsAvailable browserDeveloperToolsAvailable,
                                IKeyEventRaiser keyEventRaiser, IDisplayHiddenMenu displayHiddenMenu)
    {
        this.displayHiddenMenu = displayHiddenMenu;
        this.hiddenMenuAvailable = hiddenMenuAvailable;
        this.browserDeveloperToolsAvailable = browserDeveloperToolsAvailable;
        this.deepLBrowser = deepLBrowser;
        this.keyEventRaiser = keyEventRaiser;
    }

    protected override bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode,
                                          CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
    {
        // If the base handler consumes the key, nothing is forwarded to WPF.
        if (base.OnPreKeyEvent(chromiumWebBrowser, browser, type, windowsKeyCode, nativeKeyCode, modifiers, isSystemKey, ref isKeyboardShortcut))
            return true;

        // A key other than F5, F11 or F12 returns false so CEF processes it normally.
        if (TryKeyFromVirtualKey(windowsKeyCode) is not { } key)
            return false;

        switch (type)
        {
            case KeyType.RawKeyDown:
            case KeyType.KeyDown:
                keyEventRaiser.RaiseKeyEvent(key, Keyboard.PreviewKeyDownEvent);
                break;
            case KeyType.KeyUp:
                // A matching shortcut returns true, which consumes the key, so no PreviewKeyUp is
                // raised. For example, F5 with reload disabled falls through, so WPF still gets
                // PreviewKeyUp.
                switch (key)
                {
                    case Key.F12:
                        if (browserDeveloperToolsAvailable.IsDevToolsAvailable)
                        {
                            chromiumWebBrowser.ShowDevTools();
                            return true;
                        }
                        break;
                    case Key.F5:
                        if (browserDeveloperToolsAvailable.IsReloadAvailable)
                        {
                            deepLBrowser.ReloadPage();
                            return true;
                        }
                        break;
                    case Key.F11:
                        if (hiddenMenuAvailable.IsHiddenMenuAvailable)
                        {
                            displayHiddenMenu.Show();
                            return true;
                        }
                        break;
                }

                keyEventRaiser.RaiseKeyEvent(key, Keyboard.PreviewKeyUpEvent);
                break;
            default:
                return false;
        }

        // Forwarded keys still return false, so the browser also receives them.
        return false;
    }

    protected override bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode,
                                       CefEventFlags modifiers, bool isSystemKey)
    {
        if (base.OnKeyEvent(chromiumWebBrowser, browser, type, windowsKeyCode, nativeKeyCode, modifiers, isSystemKey))
            return true;

        if (TryKeyFromVirtualKey(windowsKeyCode) is not { } key)
            return false;

        switch (type)
        {
            case KeyType.RawKeyDown:
            case KeyType.KeyDown:
                // Down and raw-down both map to KeyDown. Character events and other types return
                // false without forwarding.
                keyEventRaiser.RaiseKeyEvent(key, Keyboard.KeyDownEvent);
                break;
            case KeyType.KeyUp:
                keyEventRaiser.RaiseKeyEvent(key, Keyboard.KeyUpEvent);
                break;
            default:
                return false;
        }

        return false;
    }

    private static Key? TryKeyFromVirtualKey(int windowsKeyCode)
    {
        // KeyInterop maps the Windows virtual-key code to a WPF Key. A key outside the supported
        // list, or an exception from the conversion, yields null.
        try
        {
            var key = KeyInterop.KeyFromVirtualKey(windowsKeyCode);
            return WpfSupportedKeys.Contains(key)
                ? key
                : null;
        }
        catch (Exception)
        {
            return null;
        }
    }
}
