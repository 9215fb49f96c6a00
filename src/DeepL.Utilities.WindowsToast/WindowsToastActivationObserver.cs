/*
 * Turns toast activations from the Microsoft.Toolkit notification manager into an observable
 * stream of ActivationInfo values. The constructor subscribes to the static OnActivated event, and
 * each activation's argument string is parsed; only activations carrying a conversation ID are
 * pushed through the subject, with an optional action ID. Dispose calls Uninstall on the toast
 * manager, then disposes the subject.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.Utilities.WindowsToast;

/// <summary>
/// Interface for classes encapsulating observation of <see cref="Microsoft.Toolkit.Uwp.Notifications"/>
/// toast activation.
/// </summary>
public interface IWindowsToastActivationObserver
{
    /// <summary>
    /// Provides an observable sequence of toast activation events.
    /// </summary>
    IObservable<ActivationInfo> ObserveActivations { get; }
}

internal sealed class WindowsToastActivationObserver : IWindowsToastActivationObserver, IContainerInstance, IDisposable
{
    private readonly Subject<ActivationInfo> toastActivation = new();

    private readonly ILogger logger;

    /// <summary>
    /// These keys must match the argument names WindowsToastBuilder writes: "conversationId" on the
    /// toast and "action" on each button.
    /// </summary>
    const string conversationKey = "conversationId";
    const string actionKey = "action";

    public WindowsToastActivationObserver(ILogger logger)
    {
        this.logger = logger;
        Microsoft.Toolkit.Uwp.Notifications.ToastNotificationManagerCompat.OnActivated += HandleToastActivation;
    }

    /// <summary>
    /// AsObservable hides the subject, so subscribers cannot push values into it.
    /// </summary>
    public IObservable<ActivationInfo> ObserveActivations => toastActivation.AsObservable();

    private void HandleToastActivation(Microsoft.Toolkit.Uwp.Notifications.ToastNotificationActivatedEventArgsCompat toastArgs)
    {
        try
        {
            var args = Microsoft.Toolkit.Uwp.Notifications.ToastArguments.Parse(toastArgs.Argument);
            // Activations without a conversation ID are silently dropped.
            if (args.TryGetValue(conversationKey, out string? conversationId))
            {
                var activationInfo = new ActivationInfo(conversationId);
                if (args.TryGetValue(actionKey, out string? toastAction))
                {
                    activationInfo.ActionId = toastAction;
                }

                // An activation arriving after Dispose is skipped, since OnNext on a disposed
                // subject throws.
                if (!toastActivation.IsDisposed)
                {
                    toastActivation.OnNext(activationInfo);
                }

            }
        }
        catch (Exception ex)
        {
            // Parse failures are logged and swallowed, so no exception reaches the event source.
            logger.Warning("Failed to parse toast arguments on activation: {Exception}", ex);
        }
    }

    public void Dispose()
    {
        try
        {
            Microsoft.Toolkit.Uwp.Notifications.ToastNotificationManagerCompat.Uninstall();
        }
        catch (Exception ex)
        {
            logger.Warning("Failed to unregister from toast activation on application exit: {Exception}", ex);
        }
        // This still runs when Uninstall fails, because that failure is caught above.
        toastActivation.Dispose();
    }
}
