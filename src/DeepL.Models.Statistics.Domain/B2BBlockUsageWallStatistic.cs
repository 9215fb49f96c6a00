/*
 * Records which usage-wall case was shown or which choice was made; the view kind is always
 * LoginWall, whatever the action.
 */
namespace DeepL.Models.Statistics.Domain;

public class B2BBlockUsageWallStatistic(B2BBlockUsageWallStatistic.Action userAction) : ViewTrackingStatistic(ViewOpenedKind.LoginWall)
{
    public enum Action
    {
        BlockUsageDisplayedForAnonymousAccount,
        BlockUsageDisplayedForFreeAccount,
        BlockUsageDisplayedForSubscriptionExpired,
        ConfirmExpiredSubscription, LogInToDeepL, SwitchAccount,
    }

    public Action UserAction { get; } = userAction;
}
