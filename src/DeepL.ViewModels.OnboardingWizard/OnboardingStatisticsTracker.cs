/*
 * Turns onboarding events into OnboardingWizardStatistic messages on the event publisher. Each
 * method fixes the action or the step and fills the rest with Unknown. Opening and user actions
 * carry no step, closing uses ExitOnboardingWizard with the step the user left from, and page
 * views use OnboardingStepViewStart. The quick-translate close reason is always Unknown here.
 */
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.ViewModels.OnboardingWizard.Display;

namespace DeepL.ViewModels.OnboardingWizard;

internal sealed class OnboardingStatisticsTracker(IEventPublisher eventPublisher)
    : IOnboardingStatisticsTracker
{
    public void RecordOnboardingOpened() => eventPublisher.Publish(new OnboardingWizardStatistic(
        OnboardingWizardStatistic.Action.EnterOnboardingWizard,
        OnboardingWizardStatistic.Step.Unknown,
        OnboardingWizardStatistic.QuickTranslateCloseReason.Unknown));

    public void RecordOnboardingClosed(OnboardingWizardStatistic.Step step) => eventPublisher.Publish(new OnboardingWizardStatistic(
        OnboardingWizardStatistic.Action.ExitOnboardingWizard,
        step,
        OnboardingWizardStatistic.QuickTranslateCloseReason.Unknown));

    public void RecordPageShown(OnboardingWizardStatistic.Step step) => eventPublisher.Publish(new OnboardingWizardStatistic(
        OnboardingWizardStatistic.Action.OnboardingStepViewStart,
        step,
        OnboardingWizardStatistic.QuickTranslateCloseReason.Unknown));

    public void RecordUserAction(OnboardingWizardStatistic.Action action) => eventPublisher.Publish(new OnboardingWizardStatistic(
        action,
        OnboardingWizardStatistic.Step.Unknown,
        OnboardingWizardStatistic.QuickTranslateCloseReason.Unknown));
}
