namespace DeepL.ViewModels.OnboardingWizard.Display;

public enum OnboardingWizardPageIdentifier
{
    BlockFreeUsageLogin,
    Login,
    TranslateShortcut
}
