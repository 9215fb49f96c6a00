using System.Windows;
using DeepL.ViewModels.OnboardingWizard.Display;

namespace DeepL.Views.OnboardingWizard.Display;

/// <summary>
/// Defines the contract for an onboarding wizard page that combines a view and its associated view model.
/// </summary>
public interface IOnboardingWizardPage
{
    /// <summary>
    /// Gets the visual element that defines the user interface for the current object.
    /// </summary>
    FrameworkElement Content { get; }

    /// <summary>
    /// Gets the view model associated with the current object.
    /// </summary>
    IOnboardingWizardPageViewModel ViewModel { get; }
}
