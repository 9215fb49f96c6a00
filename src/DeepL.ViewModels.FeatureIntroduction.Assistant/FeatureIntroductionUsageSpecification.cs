/*
 * Decides whether the feature introduction may be shown, and records the outcome in the dialog
 * configuration's FeatureIntroductionState. The checks run in order: a Completed state stops at
 * once, and a blocked B2B app resets the state to NotStarted. A company policy and every later
 * branch mark it Completed. Only a first run, a manual first start or a NotStarted state yields
 * true, so it returns true at most once until the state is set back to NotStarted.
 */
using DeepL.Models.OnboardingWizard;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.FeatureIntroduction.Display;
using DeepL.ViewModels.Installer;

namespace DeepL.ViewModels.FeatureIntroduction.Assistant;

sealed class FeatureIntroductionUsageSpecification(
    IDialogConfigurationHandling dialogConfigurationHandling)
    : IFeatureIntroductionUsageSpecification, IContainerInstance
{
    public required IOnboardingWizardConfigurationHandling OnboardingWizardConfigurationHandling { get; init; }
    public required IIsFirstRunChecker IsFirstRunChecker { get; init; }
    public required IB2BAppUsageSpecification B2BAppUsageSpecification { get; init; }
    
    /// <summary>
    /// Read once at construction, so later changes to IsManualFirstStart do not affect IsAllowed.
    /// </summary>
    private readonly bool cachedIsManualFirstStart = dialogConfigurationHandling.IsManualFirstStart;
    
    public bool IsAllowed()
    {
        if (dialogConfigurationHandling.FeatureIntroductionState == FeatureIntroductionState.Completed)
            return false;

        if (!B2BAppUsageSpecification.IsAllowed())
        {
            // Resetting to NotStarted leaves the introduction eligible on a later call once B2B
            // usage is allowed.
            dialogConfigurationHandling.FeatureIntroductionState = FeatureIntroductionState.NotStarted;
            return false;
        }

        if (OnboardingWizardConfigurationHandling.IsOnboardingWizardDisabledByCompanyPolicy)
        {
            dialogConfigurationHandling.FeatureIntroductionState = FeatureIntroductionState.Completed;
            return false;
        }

        if (IsFirstRunChecker.IsFirstRun || cachedIsManualFirstStart)
        {
            dialogConfigurationHandling.FeatureIntroductionState = FeatureIntroductionState.Completed;
            return true;
        }

        if (dialogConfigurationHandling.FeatureIntroductionState == FeatureIntroductionState.NotStarted)
        {
            dialogConfigurationHandling.FeatureIntroductionState = FeatureIntroductionState.Completed;
            return true;
        }

        // Any state other than NotStarted and Completed is closed out as Completed without
        // showing.
        dialogConfigurationHandling.FeatureIntroductionState = FeatureIntroductionState.Completed;
        return false;
    }
}
