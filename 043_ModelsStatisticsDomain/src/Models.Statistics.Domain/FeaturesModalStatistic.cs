namespace DeepL.Models.Statistics.Domain;

public class FeaturesModalStatistic : ViewTrackingStatistic
{
    public enum Action
    {
        Unspecified,
        Opened,
        Closed,
        ShortcutPageClicked,
        InsertPageClicked,
        DictionaryAndAltenativesPageClicked,
        ScreenCapturePageClicked,
        DocumentTranslationPageClicked,
        GlossaryPageClicked,
        FormalityPageClicked,
        WritePageClicked,
        ShortcutPageSettingsClicked,
        ScreenCapturePageSettingsClicked,
        WritePageTryWriteProClicked
    }

    public enum OpenedFrom
    {
        Unspecifed,
        BurgerMenu,
        Toolbar,
        Onboarding,
        Nudge,
        ImageTranslation,
        ImageTranslationError,
        WriteToolbar
    }

    public FeaturesModalStatistic(Action action,
        OpenedFrom from = OpenedFrom.Unspecifed,
        ViewOpenedKind source=ViewOpenedKind.FeaturesModal) : base(source)
    {
        UserAction = action;
        From = from;
    }

    public Action UserAction { get; }
    public OpenedFrom From { get; }
}
