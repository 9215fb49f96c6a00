/*
 * Defines the translate-shortcut onboarding step as a wizard page by handing its view model and a
 * factory for its control to the generic wizard page base, which supplies all of its behaviour.
 */
using DeepL.ViewModels.OnboardingWizard.TranslateShortcut;
using DeepL.Views.OnboardingWizard.Display;

namespace DeepL.Views.OnboardingWizard.TranslateShortcut;

public class OnboardingWizardTranslateShortcutPage : AbstractOnboardingWizardPage<IOnboardingTranslateShortcutPageViewModel, OnboardingWizardTranslateShortcutPageControl>
{
    public OnboardingWizardTranslateShortcutPage(
        IOnboardingTranslateShortcutPageViewModel viewModel,
        Func<IOnboardingTranslateShortcutPageViewModel, OnboardingWizardTranslateShortcutPageControl> pageFactory)
        : base(viewModel, pageFactory)
    {
    }
}
