/*
 * Records a click on one burger menu item. The view kind comes from the caller, so the same item
 * can be attributed to different views.
 */
namespace DeepL.Models.Statistics.Domain;

public class BurgerMenuStatistic(BurgerMenuStatistic.BurgerMenuItem item, ViewOpenedKind viewOpenedKind) : ViewTrackingStatistic(viewOpenedKind)
{
    public enum BurgerMenuItem
    {
        About,
        BurgerMenu,
        Privacy,
        Quit,
        Support,
        MobileAppsCrossPromotion,
        ShareWithFriends,
        FeaturesModal,
        Preferences,
        Account,
        Logout,
        CheckForUpdates,
        AccountPage, AppFeatures, CrossPromotion, Exit, OpenedClassic, PrivacyPolicy, Settings,
    }

    public BurgerMenuItem Item { get; } = item;
}
