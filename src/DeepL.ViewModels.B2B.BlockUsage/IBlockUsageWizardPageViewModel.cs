/*
 * Wizard login page contract that adds the shared block content, a privacy-policy text with a
 * hyperlink and its command, and a theme flag to the usual wizard page members.
 */
using System.Windows.Input;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.OnboardingWizard.Display;

namespace DeepL.ViewModels.B2B.BlockUsage;

public interface IBlockUsageWizardPageViewModel : IOnboardingWizardPageViewModel
{
    UiString PrivacyPolicy { get; }

    ICommand VisitPrivacyPolicyCommand { get; }
    IBlockUsageContentViewModel BlockUsageContentViewModel { get; }

    bool IsLightTheme { get; }
}
