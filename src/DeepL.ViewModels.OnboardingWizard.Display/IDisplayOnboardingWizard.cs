/*
 * Contract to show the onboarding wizard and ask whether it is showing.
 */
namespace DeepL.ViewModels.OnboardingWizard.Display;

public interface IDisplayOnboardingWizard
{
    bool IsShowing { get; }

    void Show();
}
