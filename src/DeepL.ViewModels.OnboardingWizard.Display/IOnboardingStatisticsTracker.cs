/*
 * Records onboarding statistics: when it opens, when it closes at a step, each page shown, and
 * user actions.
 */
using DeepL.Models.Statistics.Domain;


namespace DeepL.ViewModels.OnboardingWizard.Display;

public interface IOnboardingStatisticsTracker
{
    void RecordOnboardingOpened();
    void RecordOnboardingClosed(OnboardingWizardStatistic.Step step);
    void RecordPageShown(OnboardingWizardStatistic.Step step);
    void RecordUserAction(OnboardingWizardStatistic.Action action);
}
