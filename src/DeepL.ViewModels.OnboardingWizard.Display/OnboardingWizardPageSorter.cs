/*
 * Orders pages by their position in a fixed list.
 */
namespace DeepL.ViewModels.OnboardingWizard.Display;

internal sealed class OnboardingWizardPageSorter : IOnboardingWizardPageSorter
{

    private static readonly IList<OnboardingWizardPageIdentifier> pageOrder =
    [
        OnboardingWizardPageIdentifier.BlockFreeUsageLogin,
        OnboardingWizardPageIdentifier.Login,
        OnboardingWizardPageIdentifier.TranslateShortcut
    ];

    /// <summary>
    /// IndexOf gives 0 for BlockFreeUsageLogin and 2 for TranslateShortcut, and -1 for any
    /// identifier not in the list.
    /// </summary>
    public int DetermineOrder(OnboardingWizardPageIdentifier identifier) => pageOrder.IndexOf(identifier);
}
