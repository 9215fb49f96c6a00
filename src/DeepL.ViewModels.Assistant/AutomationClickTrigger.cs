/*
 * Tracks the left mouse button and key releases through a global input hook. The hook and its
 * subscriptions are created asynchronously on the main scheduler, so IsLeftMouseButtonPressed
 * stays false until that scheduled work runs. AssistantListener reads the flag to ignore focus
 * events while a selection is being dragged. Each key release, throttled over a 100 ms window,
 * asks the automation manager to refresh. Dispose releases the hook and all event subscriptions
 * together.
 */
using System;
using Gma.System.MouseKeyHook;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.ViewModels.Helper;
using DeepL.Utilities.Automation;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.Assistant;

internal sealed class AutomationClickTrigger : IAutomationClickTrigger, IContainerInstance, IDisposable
{
    public bool IsLeftMouseButtonPressed { get; private set; }
    private readonly CompositeDisposable compositeDisposable = new();

    public AutomationClickTrigger(
        IAutomationManager automationManager,
        IHaveMainScheduler haveMainScheduler,
        IHaveBackgroundScheduler haveBackgroundScheduler
    )
    {
        // Mouse hooking must be set up on the STA main thread to work correctly
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            // The hook is registered for disposal before its events are subscribed, so Dispose
            // removes the global hook along with the subscriptions.
            if (Hook.GlobalEvents().DisposeLaterBy(compositeDisposable) is { } hook)
            {
                // Check for left mouse press up to update trigger
                Observable.FromEventPattern<System.Windows.Forms.MouseEventArgs>(hook, "MouseUp")
                    .Where(e => e.EventArgs.Button == System.Windows.Forms.MouseButtons.Left)
                    .Where(_ => true)
                    .Subscribe(_ => IsLeftMouseButtonPressed = false)
                    .DisposeLaterBy(compositeDisposable);

                Observable.FromEventPattern<System.Windows.Forms.MouseEventArgs>(hook, "MouseDown")
                    .Where(e => e.EventArgs.Button == System.Windows.Forms.MouseButtons.Left)
                    .Subscribe(_ => IsLeftMouseButtonPressed = true)
                    .DisposeLaterBy(compositeDisposable);

                // Throttle key up events to avoid triggering on every key press
                Observable.FromEventPattern<System.Windows.Forms.KeyEventArgs>(hook, "KeyUp")
                    .ThrottleFirst(TimeSpan.FromMilliseconds(100))
                    .Subscribe(_ => automationManager.Refresh())
                    .DisposeLaterBy(compositeDisposable);
            }
        });
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
