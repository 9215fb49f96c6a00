/*
 * Keeps the visible notifications as an immutable list in a BehaviorSubject. Each published
 * Notification is appended, and a timer of its Lifetime later closes it; Close can remove it
 * earlier. New subscribers get the current list at once. All changes happen under one lock, so
 * concurrent shows and closes cannot lose an entry.
 */
using System.Collections.Immutable;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;

namespace DeepL.ViewModels.Notifications;

// The in-app notifications being shown: each published Notification stays until it is closed or its lifetime ends.
internal sealed class NotificationsViewModel : IContainerInstance, IDisposable
{
    private readonly object gate = new();
    /// <summary>
    /// Each change publishes a new list instead of changing the old one, so a list already handed
    /// to a subscriber never changes under it.
    /// </summary>
    private readonly BehaviorSubject<ImmutableList<Notification>> notifications = new(ImmutableList<Notification>.Empty);
    private readonly CompositeDisposable compositeDisposable = new();

    public NotificationsViewModel(IEventObserver eventObserver)
    {
        notifications.DisposeLaterBy(compositeDisposable);
        eventObserver.Observe<Notification>()
            .Subscribe(Show)
            .DisposeLaterBy(compositeDisposable);
    }

    public IObservable<IReadOnlyList<Notification>> ObserveNotifications => notifications.AsObservable();

    public void Close(Notification notification)
    {
        lock (gate)
        {
            // IsDisposed makes a call after Dispose do nothing, and Contains makes a second close,
            // such as the timer after a manual close, a no-op.
            if (!notifications.IsDisposed && notifications.Value.Contains(notification))
            {
                notifications.OnNext(notifications.Value.Remove(notification));
            }
        }
    }

    private void Show(Notification notification)
    {
        lock (gate)
        {
            notifications.OnNext(notifications.Value.Add(notification));
        }

        Observable.Timer(notification.Lifetime)
            .Subscribe(_ => Close(notification))
            .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose() => compositeDisposable.Dispose();
}
