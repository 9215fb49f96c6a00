/*
 * Records an action in the features modal, where the modal was opened from, and which view the
 * event is attributed to.
 */
namespace DeepL.Models.Statistics.Domain;

public class FeaturesModalStatistic : ViewTrackingStatistic
{
    public enum Action
    {
        /// <summary>
        /// First member, so a default Action value is Unspecified.
        /// </summary>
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
        WritePageTryWriteProClicked,
        DictionaryAndAlternativesClicked, DocumentClicked, FeatureTeasersClosed, FeatureTeasersOpened,
        FormalityClicked, Glossary, Insert, OpenScreenCaptureSettings, OpenShortcutSettings, OpenWrite,
        ScreenCapture, Shortcut, Write,
    }

    public enum OpenedFrom
    {
        /// <summary>
        /// Used as the default for From in the constructor below.
        /// </summary>
        Unspecifed,
        BurgerMenu,
        Toolbar,
        Onboarding,
        Nudge,
        ImageTranslation,
        ImageTranslationError,
        WriteToolbar,
        In_App, MainWindow, MainWindowButton, None, TranslateToolbar, TranslateToolbarMore,
        TranslateToolbarSection, WriteButton, WriteButtonSection,
    }

    /// <summary>
    /// Only the action is required. For example, new FeaturesModalStatistic(Action.Opened) gets
    /// From set to Unspecifed and view kind FeaturesModal; passing source attributes the event to
    /// another view.
    /// </summary>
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
