using DeepL.ViewModels.OnboardingWizard.Display;
using System.Collections.Generic;

namespace DeepL.Views.OnboardingWizard.Display;

/// <summary>
/// Represents a provider for onboarding wizard pages, allowing retrieval of visible pages and their associated view models.
/// </summary>
public interface IOnboardingWizardPagesProvider
{
    /// <summary>
    /// Retrieves all visible onboarding wizard pages.
    /// </summary>
    /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="IOnboardingWizardPage"/> containing the visible pages.</returns>
    IEnumerable<IOnboardingWizardPage> GetAllVisiblePages();

    /// <summary>
    /// Retrieves the view models for all visible pages in the onboarding wizard.
    /// </summary>
    /// <returns>An <see cref="IEnumerable{T}"/> containing the view models for all visible pages in the onboarding wizard.</returns>
    IEnumerable<IOnboardingWizardPageViewModel> GetAllVisiblePageViewModels();
}
