/*
 * Page identifiers; the last two names alias Login and TranslateShortcut.
 */
namespace DeepL.ViewModels.OnboardingWizard.Display;

public enum OnboardingWizardPageIdentifier
{
    BlockFreeUsageLogin,
    Login,
    TranslateShortcut,
    LoginPage = Login,
    TranslateShortcutPage = TranslateShortcut,
}
