namespace DeepL.Models.Statistics.Domain;

public class OnboardingWizardStatistic(OnboardingWizardStatistic.Action action, OnboardingWizardStatistic.Step onStep = OnboardingWizardStatistic.Step.Unspecified, OnboardingWizardStatistic.QuickTranslateCloseReason quickTranslateCloseReason = OnboardingWizardStatistic.QuickTranslateCloseReason.Unspecified) : ViewTrackingStatistic(ViewOpenedKind.OnboardingWizard)
{
    public enum Action
    {
        Unspecified,
        OnboardingFlowStarted,
        OnboardingSkippedDueToRegistryPolicy,
        OnboardingFlowClosed,
        OnboardingPageShown,
        ClickedLoginOnLoginPage,
        ClickedSignUpOnLoginPage,
        ClickedSkipOnLoginPage,
        ShortcutPressedOnTranslateShortcutPage,
        QuickTranslateOpenedOnTranslateShortcutPage,
        QuickTranslateClosedOnTranslateShortcutPage,
        QuickTranslateTextReplacedOnTranslateShortcutPage,
        QuickTranslateTranslationFailedOnTranslateShortcutPage,
        ContinueClickedOnTranslateShortcutPage,
    }
    public enum Step
    {
        Unspecified,
        BlockFreeUsageLogin,
        Login,
        TranslateShortcutPageTextSelection,
        TranslateShortcutPageShortcutPressed,
        TranslateShortcutPageQuickTranslateOpen,
        TranslateShortcutPageContinue,
    }
    public enum QuickTranslateCloseReason
    {
        Unspecified,
        UserClickedCloseButton,
        UserClickedXButton,
        UserPressedCloseShortcut,
        LostFocus,
    }

    public Action UserAction { get; } = action;
    public Step OnStep { get; } = onStep;
    public QuickTranslateCloseReason QuickTranslateClosingReason { get; } = quickTranslateCloseReason;
}
