/*
 * Turns key presses seen by the embedded browser into WPF keyboard events on the active main
 * window, so WPF key handlers also see keys typed while the browser has focus. The work is
 * scheduled on the main scheduler because WPF elements may only be touched from their UI thread.
 */
using System.Windows;
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.Views.Helper;

namespace DeepL.Views.Browser;

internal sealed class CefToWpfKeyEventRaiser : IKeyEventRaiser, IContainerInstance
{
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly ICurrentActiveWindow currentActiveWindow;

    public CefToWpfKeyEventRaiser(IHaveMainScheduler haveMainScheduler, ICurrentActiveWindow currentActiveWindow)
    {
        this.haveMainScheduler = haveMainScheduler;
        this.currentActiveWindow = currentActiveWindow;
    }

    public void RaiseKeyEvent(Key key, RoutedEvent routedEvent)
    {
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            var window = currentActiveWindow.GetCurrentActiveMainWindow();
            // If there is no active main window, or the window has no presentation source yet, the
            // event is dropped silently.
            if (window is null) return;

            var source = PresentationSource.FromVisual(window);
            if (source is null) return;

            var keyEventArgs = new KeyEventArgs(Keyboard.PrimaryDevice, source, timestamp: 0, key)
            {
                RoutedEvent = routedEvent
            };
            window.RaiseEvent(keyEventArgs);
        });
    }
}
