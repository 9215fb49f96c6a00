/*
 * Each list from ObserveNotifications rebuilds the whole panel from that list, and no view is kept
 * between emissions. Both buttons only call the view model's Close. The panel itself changes only
 * when the next list arrives, or on Cleanup.
 */
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Notifications;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.Notifications;

/// <summary>
/// Shows the in-app notifications of the notifications view model inside a window (the newest last, at most
/// <see cref="MaxVisibleNotificationsCount" />), each with its action and a close button. The hosting window calls
/// <see cref="Cleanup" /> when it closes.
/// </summary>
public sealed class NotificationPresenter : UserControl
{
    /// <summary>
    /// Bottom alignment keeps the stack against the lower edge when it is shorter than the control.
    /// </summary>
    private readonly StackPanel notificationsPanel = new() { VerticalAlignment = VerticalAlignment.Bottom };
    private readonly NotificationsViewModel notificationsViewModel;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly IDisposable subscription;

    internal NotificationPresenter(IHaveMainScheduler haveMainScheduler, NotificationsViewModel notificationsViewModel,
                                   ICurrentTextsViewModel currentTextsViewModel)
    {
        this.notificationsViewModel = notificationsViewModel;
        this.currentTextsViewModel = currentTextsViewModel;
        Content = notificationsPanel;
        // ObserveOn makes Present run on the main scheduler, where the panel's children are
        // created and replaced.
        subscription = notificationsViewModel.ObserveNotifications
                                             .ObserveOn(haveMainScheduler.MainScheduler)
                                             .Subscribe(Present);
    }

    /// <summary>
    /// A new value takes effect with the next emission; the notifications already shown stay as
    /// they are.
    /// </summary>
    public int MaxVisibleNotificationsCount { get; set; } = 3;

    public void Cleanup()
    {
        subscription.Dispose();
        notificationsPanel.Children.Clear();
    }

    private void Present(IReadOnlyList<Notification> notifications)
    {
        notificationsPanel.Children.Clear();
        // Keeps the last MaxVisibleNotificationsCount entries. With 5 notifications and a limit of
        // 3, Skip(2) shows the last three. With 2 notifications, Max clamps the skip to 0, so both
        // show.
        foreach (var notification in notifications.Skip(Math.Max(0, notifications.Count - MaxVisibleNotificationsCount)))
        {
            notificationsPanel.Children.Add(CreateNotificationView(notification));
        }
    }

    private Border CreateNotificationView(Notification notification)
    {
        // Right-docked children stack from the right edge, so the close button sits at the edge
        // with the action button just left of it. The text, added last, fills the remaining space.
        var row = new DockPanel();
        var closeButton = new Button { Content = "\u2715", ToolTip = currentTextsViewModel.CurrentTexts.notification_close, Padding = new Thickness(6, 0, 6, 0) };
        closeButton.Click += (_, _) => notificationsViewModel.Close(notification);
        DockPanel.SetDock(closeButton, Dock.Right);
        row.Children.Add(closeButton);
        // The action button exists only when both ActionText and Action are non-null.
        if (notification is { ActionText: { } actionText, Action: { } action })
        {
            var actionButton = new Button { Content = actionText, Command = action, Margin = new Thickness(8, 0, 8, 0), Padding = new Thickness(6, 0, 6, 0) };
            // The same click that runs the bound action also closes the notification.
            actionButton.Click += (_, _) => notificationsViewModel.Close(notification);
            DockPanel.SetDock(actionButton, Dock.Right);
            row.Children.Add(actionButton);
        }

        row.Children.Add(new TextBlock { Text = notification.Text, TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center });
        return new Border
        {
            Child = row,
            Margin = new Thickness(8, 4, 8, 4),
            Padding = new Thickness(12, 8, 8, 8),
            Background = SystemColors.InfoBrush,
            BorderBrush = SystemColors.ActiveBorderBrush,
            BorderThickness = new Thickness(1),
        };
    }
}
