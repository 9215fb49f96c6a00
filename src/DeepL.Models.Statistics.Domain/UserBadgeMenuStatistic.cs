/*
 * Records which user badge menu item was chosen. Unlike most view statistics here, the caller
 * supplies the view kind.
 */
namespace DeepL.Models.Statistics.Domain;

public class UserBadgeMenuStatistic : ViewTrackingStatistic
{
    public enum UserBadgeMenuItem
    {
        Account,
        Logout,
        AccountPage,
    }

    public UserBadgeMenuItem Item { get; }

    public UserBadgeMenuStatistic(UserBadgeMenuItem item, ViewOpenedKind viewOpenedKind) : base(viewOpenedKind)
    {
        Item = item;
    }
}
