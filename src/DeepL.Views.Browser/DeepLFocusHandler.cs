/*
 * Coordinates keyboard focus between the embedded browser and the WPF window around it. The
 * constructor mirrors the parent window's active state, from its Activated and Deactivated events,
 * into a flag that OnSetFocus reads. Dispose drops both subscriptions. OnTakeFocus hands focus
 * back to WPF when the browser tabs past its last or first element.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using CefSharp;
using CefSharp.WinForms.Internals;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;

namespace DeepL.Views.Browser;

public sealed class DeepLFocusHandler : DefaultFocusHandler, IDisposable
{
    private readonly WindowsFormsHost host;
    private readonly IHaveMainScheduler haveMainScheduler;
    private bool isParentWindowActive;
    private readonly CompositeDisposable compositeDisposable = [];

    public DeepLFocusHandler(Window parentWindow, WindowsFormsHost host, IHaveMainScheduler haveMainScheduler)
    {
        this.host = host;
        this.haveMainScheduler = haveMainScheduler;
        isParentWindowActive = parentWindow.IsActive;
        Observable
            .FromEventPattern(parentWindow, "Activated")
            .Subscribe(_ => isParentWindowActive = true)
            .DisposeLaterBy(compositeDisposable);
        Observable
            .FromEventPattern(parentWindow, "Deactivated")
            .Subscribe(_ => isParentWindowActive = false)
            .DisposeLaterBy(compositeDisposable);
    }

    public override bool OnSetFocus(IWebBrowser chromiumWebBrowser, IBrowser browser, CefFocusSource source)
    {
        // In CEF, returning true cancels the focus change. While the parent window is active,
        // focus is never blocked here; otherwise the base handler decides.
        return !isParentWindowActive && base.OnSetFocus(chromiumWebBrowser, browser, source);
    }

    public override void OnTakeFocus(IWebBrowser chromiumWebBrowser, IBrowser browser, bool next)
    {
        // Focus moves from the WindowsFormsHost on the main scheduler, since WPF focus must change
        // on the UI thread. The next flag picks forward or backward traversal.
        haveMainScheduler.MainScheduler.Schedule(() => host.MoveFocus(new TraversalRequest(
            next ? FocusNavigationDirection.Next : FocusNavigationDirection.Previous)));
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
