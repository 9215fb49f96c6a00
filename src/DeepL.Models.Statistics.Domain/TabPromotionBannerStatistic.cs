/*
 * Records a promotion banner being displayed or dismissed on a tab. The view kind passed to the
 * base class is derived from that tab.
 */
namespace DeepL.Models.Statistics.Domain;

public class TabPromotionBannerStatistic : ViewTrackingStatistic
{
    public enum BannerTab
    {
        TextTranslator,
        Write,
        DocTrans,
        ImageTranslation,
        /// <summary>
        /// DocumentTranslation has the same underlying value as DocTrans, so the two compare equal
        /// and take the same path in Map.
        /// </summary>
        DocumentTranslation = DocTrans,
    }

    public enum Action
    {
        BannerDisplayed,
        BannerDismissed,
        /// <summary>
        /// These extra names are aliases. For example, Close, Closed and Dismiss all equal
        /// BannerDismissed, and Display and Displayed both equal BannerDisplayed.
        /// </summary>
        Close = BannerDismissed, Closed = BannerDismissed, Dismiss = BannerDismissed, Display = BannerDisplayed, Displayed = BannerDisplayed,
    }

    /// <summary>
    /// Converts the tab to a view kind. Any value outside the named tabs, such as an out-of-range
    /// cast integer, falls back to Unspecified.
    /// </summary>
    private static ViewOpenedKind Map(BannerTab tab) => tab switch
    {
        BannerTab.TextTranslator => ViewOpenedKind.Translator,
        BannerTab.Write => ViewOpenedKind.Write,
        BannerTab.DocTrans => ViewOpenedKind.DocTrans,
        BannerTab.ImageTranslation => ViewOpenedKind.ImageTranslator,
        _ => ViewOpenedKind.Unspecified
    };

    public TabPromotionBannerStatistic(BannerTab bannerTab, Action action) : base(Map(bannerTab))
    {
        Tab = bannerTab;
        UserAction = action;
    }

    public BannerTab Tab { get; }
    public Action UserAction { get; }
}
