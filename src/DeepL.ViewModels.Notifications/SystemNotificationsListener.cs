using System.Collections.Concurrent;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.WindowsToast;

namespace DeepL.ViewModels.Notifications;

// Shows each published SystemNotification as a Windows toast; a click on one of its buttons runs that button's
// command on the main thread, a click on the toast itself runs the first one. Both are sent as statistics.
internal sealed class SystemNotificationsListener : IContainerInstance, IDisposable
{
    private const string actionId = "action";
    private const string secondActionId = "secondAction";

    /// <summary>
    /// Keyed by the toast's conversation id as a string, the form the activation carries. An entry
    /// is removed on its first activation, so each toast acts at most once.
    /// </summary>
    private readonly ConcurrentDictionary<string, SystemNotification> shownNotifications = new();
    private readonly CompositeDisposable compositeDisposable = new();

    public SystemNotificationsListener(IEventAggregator eventAggregator,
        IHaveMainScheduler haveMainScheduler,
        IWindowsToastActivationObserver windowsToastActivationObserver,
        Func<IWindowsToastBuilder> windowsToastBuilderFactory,
        ILogger logger)
    {
        eventAggregator.Observe<SystemNotification>()
            .Subscribe(notification =>
            {
                try
                {
                    // A toast that fails to show is only logged. It is neither stored nor counted
                    // as sent.
                    var builder = windowsToastBuilderFactory()
                        .WithText(notification.Text)
                        .WithButton(notification.ActionText, actionId);
                    if (notification.SecondActionText is not null)
                    {
                        builder = builder.WithButton(notification.SecondActionText, secondActionId);
                    }
                    var conversationId = builder.Show();
                    shownNotifications[conversationId.ToString()] = notification;
                    eventAggregator.Publish(new SystemNotificationStatistic(SystemNotificationStatistic.Action.NotificationSent, notification.Type.ToString()));
                }
                catch (Exception exception)
                {
                    logger.Warning("System notification ({Type}) could not be shown: {Exception}", notification.Type, exception);
                }
            })
            .DisposeLaterBy(compositeDisposable);

        // ObserveOn makes the button commands run on the main thread.
        windowsToastActivationObserver.ObserveActivations
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(activation =>
            {
                // Ids that are unknown or already handled are ignored.
                if (!shownNotifications.TryRemove(activation.ConversationId, out var notification))
                {
                    return;
                }

                eventAggregator.Publish(new SystemNotificationStatistic(SystemNotificationStatistic.Action.NotificationActivated, notification.Type.ToString()));
                // Every action id other than secondActionId runs the first action, including a
                // click on the toast body. A missing command is skipped.
                var command = activation.ActionId == secondActionId ? notification.SecondAction : notification.Action;
                command?.Execute(null);
            })
            .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose() => compositeDisposable.Dispose();
}
