/*
 * Records whether the user confirmed or closed the update notification, always under the
 * UpdateNotification view kind.
 */
namespace DeepL.Models.Statistics.Domain;

public class UpdateNotificationStatistic : ViewTrackingStatistic
{
    public enum UserAction
    {
        Confirm,
        Close
    }

    public UpdateNotificationStatistic(UserAction userAction) : base(ViewOpenedKind.UpdateNotification)
    {
        Action = userAction;
    }

    public UpdateNotificationStatistic.UserAction Action { get; }
}
