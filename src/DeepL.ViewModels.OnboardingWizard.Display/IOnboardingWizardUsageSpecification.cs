/*
 * A single check of whether the onboarding wizard may be used.
 */
namespace DeepL.ViewModels.OnboardingWizard.Display;

public interface IOnboardingWizardUsageSpecification
{
    public bool IsAllowed();
}
