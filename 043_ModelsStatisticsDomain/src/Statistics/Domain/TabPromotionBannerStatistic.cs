namespace DeepL.Models.Statistics.Domain;

public class TabPromotionBannerStatistic : ViewTrackingStatistic
{
    public enum BannerTab
    {
        TextTranslator,
        Write,
        DocTrans,
        ImageTranslation
    }

    public enum Action
    {
        BannerDisplayed,
        BannerDismissed
    }

    private static ViewOpenedKind Map(BannerTab tab) => tab switch
    {
        BannerTab.TextTranslator => ViewOpenedKind.Translator,
        BannerTab.Write => ViewOpenedKind.Write,
        BannerTab.DocTrans => ViewOpenedKind.DocTrans,
        BannerTab.ImageTranslation => ViewOpenedKind.ImageTranslator,
        _ => ViewOpenedKind.Unspecified
    };

    public TabPromotionBannerStatistic(BannerTab bannerTab, Action userAction) : base(Map(bannerTab))
    {
        Tab = bannerTab;
        UserAction = userAction;
    }

    public BannerTab Tab { get; }
    public Action UserAction { get; }
}
