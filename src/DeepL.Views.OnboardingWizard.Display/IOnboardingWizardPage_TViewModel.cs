using DeepL.ViewModels.OnboardingWizard.Display;

namespace DeepL.Views.OnboardingWizard.Display;

/// <summary>
/// Defines a contract for an onboarding wizard page with a specific view model type.
/// </summary>
/// <typeparam name="TViewModel">The specific type of <see cref="IOnboardingWizardPageViewModel"/> associated with the onboarding wizard page.</typeparam>
public interface IOnboardingWizardPage<out TViewModel> : IOnboardingWizardPage where TViewModel : IOnboardingWizardPageViewModel
{
    /// <summary>
    /// Gets the view model associated with the onboarding wizard page.
    /// </summary>
    new TViewModel ViewModel { get; }
}
