/*
 * Maps a page identifier to its sort position in the wizard.
 */
namespace DeepL.ViewModels.OnboardingWizard.Display;

public interface IOnboardingWizardPageSorter
{
    int DetermineOrder(OnboardingWizardPageIdentifier identifier);
}
