namespace DeepL.Models.OnboardingWizard;

/// <summary>
/// Wraps the app-configuration to store, restore and apply configuration options of the onboarding wizard.
/// </summary>
public interface IOnboardingWizardConfigurationHandling
{
    /// <summary>
    /// Gets or sets whether the onboarding wizard is disabled because of a company policy setting.
    /// </summary>
    public bool IsOnboardingWizardDisabledByCompanyPolicy { get; set; }
}
