/*
 * Records an onboarding wizard action with the current step and, for quick translate pages, why
 * the quick translate window closed. The view kind is fixed to OnboardingWizard; step and close
 * reason are optional constructor arguments.
 */
namespace DeepL.Models.Statistics.Domain;

/// <summary>
/// Step and close reason default to Unspecified, so new
/// OnboardingWizardStatistic(Action.OnboardingFlowStarted) reports both as Unspecified. The third
/// argument is named captureType but feeds QuickTranslateClosingReason.
/// </summary>
public class OnboardingWizardStatistic(OnboardingWizardStatistic.Action action, OnboardingWizardStatistic.Step step = OnboardingWizardStatistic.Step.Unspecified, OnboardingWizardStatistic.QuickTranslateCloseReason captureType = OnboardingWizardStatistic.QuickTranslateCloseReason.Unspecified) : ViewTrackingStatistic(ViewOpenedKind.OnboardingWizard)
{
    public enum Action
    {
        /// <summary>
        /// Unspecified is value 0 and the default; UNSPECIFIED further down is a separate member
        /// with a different value.
        /// </summary>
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
        EnterOnboardingWizard, ExitOnboardingWizard, FinishOnboardingPage4, FreeTrialButtonClicked,
        LoginButtonClicked, OnboardingStepViewStart, PasteInEditor, Presentation, QuickTranslateGestureUsed,
        QuickTranslateWindowClosed, ReplaceText, SkipLoginAndFreeTrialButtonClick, StartOnboardingCtrlCC,
        UNSPECIFIED,
    }
    /// <summary>
    /// Unspecified is the first member and the constructor's default step.
    /// </summary>
    public enum Step
    {
        Unspecified,
        BlockFreeUsageLogin,
        Login,
        TranslateShortcutPageTextSelection,
        TranslateShortcutPageShortcutPressed,
        TranslateShortcutPageQuickTranslateOpen,
        TranslateShortcutPageContinue,
        EditWaitPage4, LogInRequired, LoginMainPage2, ReplacePage4, TranslateStartPage4, Unknown,
        WriteStartPage4,
    }
    /// <summary>
    /// Unspecified is the first member and the constructor's default close reason.
    /// </summary>
    public enum QuickTranslateCloseReason
    {
        Unspecified,
        UserClickedCloseButton,
        UserClickedXButton,
        UserPressedCloseShortcut,
        LostFocus,
        ClickedOutside, CloseShortcut, Unknown, XButton,
    }

    public Action UserAction { get; } = action;
    public Step OnStep { get; } = step;
    public QuickTranslateCloseReason QuickTranslateClosingReason { get; } = captureType;
}
