/*
 * Defines the onboarding login page's bindable surface: a privacy-policy text with a link, plus
 * commands to open that policy, log in, start a free trial or skip.
 */
using System.Windows.Input;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.OnboardingWizard.Display;

namespace DeepL.ViewModels.OnboardingWizard.Login;

public interface IOnboardingLoginPageViewModel : IOnboardingWizardPageViewModel
{
    UiString PrivacyPolicy { get; }
    ICommand VisitPrivacyPolicyCommand { get; }
    ICommand LoginCommand { get; }
    ICommand StartFreeTrialCommand { get; }
    ICommand SkipCommand { get; }
}
