/*
 * Records that a system notification was sent or activated, together with a caller-supplied string
 * naming the notification type. The class is sealed.
 */
namespace DeepL.Models.Statistics.Domain;

public sealed class SystemNotificationStatistic : Statistic
{
    public enum Action
    {
        NotificationSent,
        NotificationActivated,
    }

    public SystemNotificationStatistic(Action userAction, string notificationType)
    {
        UserAction = userAction;
        NotificationType = notificationType;
    }

    public Action UserAction { get; }
    public string NotificationType { get; }
}
