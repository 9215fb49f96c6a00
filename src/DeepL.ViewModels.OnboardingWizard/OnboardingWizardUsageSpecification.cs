/*
 * Decides whether the onboarding wizard runs at start. Company policy can block it; otherwise a
 * first run or a manual first start allows it.
 */
using DeepL.Models.OnboardingWizard;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.OnboardingWizard.Display;

namespace DeepL.ViewModels.OnboardingWizard;

internal sealed class OnboardingWizardUsageSpecification(
    IDialogConfigurationHandling dialogConfigurationHandling,
    IIsFirstRunChecker isFirstRunChecker,
    IOnboardingWizardConfigurationHandling onboardingWizardConfigurationHandling,
    ILogger logger,
    IEventPublisher eventPublisher)
    : IOnboardingWizardUsageSpecification
{
    // This is intentionally cached once upon creation.
    // It's best if our decision regarding the start of the regular app or the
    // second part of the onboarding wizard stays consistent with the first part run.
    private readonly bool cachedIsManualFirstStart = dialogConfigurationHandling.IsManualFirstStart;

    public bool IsAllowed()
    {
        // Policy takes priority over the first-run checks. A blocked start is logged and, when the
        // start would otherwise have qualified, reported as a Presentation statistic.
        if (onboardingWizardConfigurationHandling.IsOnboardingWizardDisabledByCompanyPolicy)
        {
            SendStatistic();
            logger.Info("Did not display onboarding due to company policy.");
            return false;
        }

        // On success the stored manual-first-start flag is cleared and the screen is marked as
        // shown. The cached copy keeps its value, so later calls on this instance still return
        // true. If neither condition holds, nothing is written or logged.
        if (isFirstRunChecker.IsFirstRun || cachedIsManualFirstStart)
        {
            dialogConfigurationHandling.IsManualFirstStart = false;
            dialogConfigurationHandling.HasOnboardingScreenBeenShownAtStart = true;
            logger.Info("Starting onboarding wizard flow.");
            return true;
        }

        return false;
    }

    private void SendStatistic()
    {
        if (isFirstRunChecker.IsFirstRun || cachedIsManualFirstStart)
        {
            eventPublisher.Publish(new OnboardingWizardStatistic(
                OnboardingWizardStatistic.Action.Presentation,
                OnboardingWizardStatistic.Step.Unknown,
                OnboardingWizardStatistic.QuickTranslateCloseReason.Unknown)
            );
        }
    }
}
