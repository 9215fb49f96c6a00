using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Notifications;
using Xunit;

namespace DeepL.Tests.ViewModels;

public class NotificationsViewModelTests
{
    [Fact]
    public async Task APublishedNotificationIsShownUntilItIsClosed()
    {
        var events = new EventAggregator();
        using var notifications = new NotificationsViewModel(events);
        // A one-minute lifetime keeps it shown for the whole test, so only Close can remove it.
        var notification = new Notification("Link copied.") { Lifetime = TimeSpan.FromMinutes(1) };

        events.Publish(notification);
        // FirstAsync returns at once with the current list, because a new subscriber is given the
        // list as it stands.
        Assert.Same(notification, Assert.Single(await notifications.ObserveNotifications.FirstAsync()));

        notifications.Close(notification);
        Assert.Empty(await notifications.ObserveNotifications.FirstAsync());
    }

    [Fact]
    public async Task ANotificationLeavesByItselfWhenItsLifetimeEnds()
    {
        var events = new EventAggregator();
        using var notifications = new NotificationsViewModel(events);
        var shortLived = new Notification("Download started.") { Lifetime = TimeSpan.FromMilliseconds(50) };
        var longLived = new Notification("Download finished.") { Lifetime = TimeSpan.FromMinutes(1) };

        events.Publish(shortLived);
        events.Publish(longLived);
        // After 50 ms the short-lived notification leaves and the list shrinks to one. Timeout
        // makes the test fail after 10 s instead of hanging.
        var remaining = await notifications.ObserveNotifications.Where(shown => shown.Count == 1).FirstAsync()
            .Timeout(TimeSpan.FromSeconds(10));

        Assert.Same(longLived, Assert.Single(remaining));
    }
}
