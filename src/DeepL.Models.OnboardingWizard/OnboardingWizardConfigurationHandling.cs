/*
 * Exposes the "onboarding.disabled" app-configuration setting as a boolean property. The setting
 * is registered with the app-configuration registry when the instance is constructed, and reads
 * and writes go directly to the app configuration.
 */
using DeepL.Models.Configuration;
using DeepL.Utilities.DI;

namespace DeepL.Models.OnboardingWizard;

[DependencyInjection<IOnboardingWizardConfigurationHandling>(DependencyLifetime.Singleton)]
internal sealed class OnboardingWizardConfigurationHandling : IOnboardingWizardConfigurationHandling, IContainerInstance
{
    private readonly IAppConfiguration appConfiguration;

    private const string onboardingDisabledSettingName = "onboarding.disabled";

    public OnboardingWizardConfigurationHandling(IAppConfiguration appConfiguration, IAppConfigurationRegistry appConfigurationRegistry)
    {
        this.appConfiguration = appConfiguration;
        // Runs in the constructor, so the setting is registered before the property can read or
        // write it.
        appConfigurationRegistry.RegisterAppConfigurationSetting(onboardingDisabledSettingName, false, true);
    }

    public bool IsOnboardingWizardDisabledByCompanyPolicy
    {
        // Returns false when no value is stored, the same as the default passed at registration.
        get => appConfiguration.GetValueOrDefault(onboardingDisabledSettingName, false);
        set => appConfiguration.SetValue(onboardingDisabledSettingName, value);
    }
}
