/*
 * Statistics sender for windows opened from onboarding: it maps window events onto
 * OnboardingWizardStatistic events and publishes them. An event is published only for an Open on
 * the text translation page, or for a close there caused by losing focus, the close shortcut or
 * the X button. Anything else is dropped silently, and openReason is ignored entirely.
 */
using DeepL.Models.ContextualPopup;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.ViewModels.ContextualPopup.Display;

namespace DeepL.ViewModels.MiniDeepL.Statistics;

internal sealed class OnboardingMiniDeepLStatisticsSender(IEventPublisher eventPublisher) : IMiniDeepLStatisticsSender
{
    public void SendStatistic(
        MiniDeepLWindowStatistic.Action action,
        ContextualPopupOpenType openReason = ContextualPopupOpenType.Unspecified,
        MiniDeepLCloseReason closeReason = MiniDeepLCloseReason.Unspecified,
        ContextualPopupPageIdentifier pageIdentifier = ContextualPopupPageIdentifier.Unspecified)
    {
        // Events from any page other than Translation, including Unspecified, are ignored.
        if (pageIdentifier != ContextualPopupPageIdentifier.Translation)
        {
            return;
        }

        // Both start as Unspecified and are overwritten only for recognized actions. An action
        // that is still Unspecified afterwards means nothing gets published.
        var onboardingAction = OnboardingWizardStatistic.Action.Unspecified;
        var captureType = OnboardingWizardStatistic.QuickTranslateCloseReason.Unspecified;

        switch (action)
        {
            case MiniDeepLWindowStatistic.Action.Open:
                onboardingAction = OnboardingWizardStatistic.Action.QuickTranslateGestureUsed;
                break;

            // A close from opening settings, or one with an Unspecified reason, matches no case,
            // so the action stays Unspecified and nothing is sent.
            case MiniDeepLWindowStatistic.Action.Close when closeReason is
                MiniDeepLCloseReason.WindowLostFocus or MiniDeepLCloseReason.UserPressedCloseShortcut
                    or MiniDeepLCloseReason.UserPressedXButton:
                onboardingAction = OnboardingWizardStatistic.Action.QuickTranslateWindowClosed;
                // The three accepted close reasons map one to one, e.g. WindowLostFocus becomes
                // ClickedOutside.
                captureType = closeReason switch
                {
                    MiniDeepLCloseReason.UserPressedCloseShortcut => OnboardingWizardStatistic.QuickTranslateCloseReason.CloseShortcut,
                    MiniDeepLCloseReason.UserPressedXButton => OnboardingWizardStatistic.QuickTranslateCloseReason.XButton,
                    MiniDeepLCloseReason.WindowLostFocus => OnboardingWizardStatistic.QuickTranslateCloseReason.ClickedOutside,
                    _ => OnboardingWizardStatistic.QuickTranslateCloseReason.Unspecified
                };
                break;
        }

        // Reached for SwitchPage, any other action, and closes with a rejected reason.
        if (onboardingAction == OnboardingWizardStatistic.Action.Unspecified)
        {
            return;
        }

        // Step is always Unspecified here, and for an Open the captureType stays Unspecified too.
        eventPublisher.Publish(new OnboardingWizardStatistic(
            action: onboardingAction,
            step: OnboardingWizardStatistic.Step.Unspecified,
            captureType: captureType
        ));
    }
}
