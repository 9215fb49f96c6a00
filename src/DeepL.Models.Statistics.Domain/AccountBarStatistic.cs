/*
 * Records one account bar action, such as a sign-up or an upgrade, together with the view kind the
 * caller passes to the base.
 */
namespace DeepL.Models.Statistics.Domain;

public class AccountBarStatistic(AccountBarStatistic.Action userAction, ViewOpenedKind viewOpenedKind) : ViewTrackingStatistic(viewOpenedKind)
{
    public Action UserAction { get; } = userAction;

    public enum Action
    {
        SignUp,
        Upgrade,
        UpgradePlan,
        SignUpClicked, UpgradeClicked,
    }
}
